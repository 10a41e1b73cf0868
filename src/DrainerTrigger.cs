/*
 * Drains the player ship while it stays inside this trigger. Entry starts the audio. On every
 * physics step the ship remains, OnTriggerStay sets draining on the player controller and turns on
 * the particle emitter. Exit stops the audio and emission and clears draining.
 */
using UnityEngine;
public class DrainerTrigger : MonoBehaviour {
	public ParticleEmitter explosion;
	public BoomerDrainer boomerScript2;
	public BoomerLight lightScript;
	public float timer = 0.2f;
	public bool inTrigger;
	public PlayerControllerClassic shipScript;
	public PlayerControllerCargo shipScript2;
	public GameObject ship;
	void Start(){
		boomerScript2 = (BoomerDrainer) transform.parent.GetComponent("BoomerDrainer");
		lightScript = (BoomerLight) GetComponentInChildren(typeof(BoomerLight));
		// Only the controller matching the lander present in the scene is fetched; the other stays
		// null, so each later use is guarded by the same name lookup.
		if (GameObject.Find("Lander3 NEW"))
			shipScript = (PlayerControllerClassic) GameObject.FindWithTag("Player").GetComponent(typeof(PlayerControllerClassic));
		if (GameObject.Find("Lander3 NEW Cargo"))
			shipScript2 = (PlayerControllerCargo) GameObject.FindWithTag("Player").GetComponent(typeof(PlayerControllerCargo));
	}
	void OnTriggerExit (Collider tick){
		// Cleared for any collider leaving, not only the ship.
		lightScript.ticking = false;
		if ((tick.gameObject.tag == "Player") || (tick.gameObject.tag == "ShipLoaded")){
			audio.Stop();
			inTrigger = false;
			explosion.emit = false;
			if (!inTrigger){
				if (GameObject.Find("Lander3 NEW"))
					shipScript.draining = false;
				if (GameObject.Find("Lander3 NEW Cargo"))
					shipScript2.draining = false;
			}
		}
	}
	void OnTriggerStay (Collider tick){
		if ((tick.gameObject.tag == "Player") || (tick.gameObject.tag == "ShipLoaded")){
			inTrigger = true;
			Boom();
		}
	}
	void OnTriggerEnter (Collider tick){
		if ((tick.gameObject.tag == "Player") || (tick.gameObject.tag == "ShipLoaded"))
			audio.Play();
	}
	void Tick(){
		lightScript.ticking = true;
		Boom();
	}
	void Boom(){
		if (inTrigger == true){
			if (GameObject.Find("Lander3 NEW"))
				shipScript.draining = true;
			if (GameObject.Find("Lander3 NEW Cargo"))
				shipScript2.draining = true;
			explosion.emit = true;
		}
	}
}
