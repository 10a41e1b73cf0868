/*
 * Marks the parent BoomerShooter as close enough while the player ship is inside this trigger, and
 * lights the BoomerLight on entry.
 */
using UnityEngine;
public class ShooterTrigger : MonoBehaviour {
	public ParticleEmitter explosion;
	public BoomerShooter boomerScript;
	public BoomerLight lightScript;
	public float timer = 0.2f;
	public bool inTrigger;
	public PlayerControllerClassic shipScript;
	public PlayerControllerCargo shipScript2;
	public GameObject ship;
	void Start(){
		boomerScript = (BoomerShooter) transform.parent.GetComponent("BoomerShooter");
		lightScript = (BoomerLight) GetComponentInChildren(typeof(BoomerLight));
		if (GameObject.Find("Lander3 NEW"))
			shipScript = (PlayerControllerClassic) GameObject.FindWithTag("Player").GetComponent(typeof(PlayerControllerClassic));
		if (GameObject.Find("Lander3 NEW Cargo"))
			shipScript2 = (PlayerControllerCargo) GameObject.FindWithTag("Player").GetComponent(typeof(PlayerControllerCargo));
	}
	void OnTriggerEnter (Collider tick){
		if((tick.gameObject.tag == "Player") || (tick.gameObject.tag == "ShipLoaded")){
			// closeEnough is the only state this trigger hands to the parent shooter.
			boomerScript.closeEnough = true;
			inTrigger = true;
			Tick();
		}
	}
	void OnTriggerExit (Collider tick){
		// Turned off for any collider leaving, before the tag check, so a non-player leaving also
		// stops the light.
		lightScript.ticking = false;
		if((tick.gameObject.tag == "Player") || (tick.gameObject.tag == "ShipLoaded")){
			boomerScript.closeEnough = false;
			inTrigger = false;
		}
	}
	void Tick(){
		lightScript.ticking = true;
	}
}
