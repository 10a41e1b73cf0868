/*
 * Detonates two seconds after the player ship enters, clearing detection on the player controller
 * and destroying the whole device. Has no inTrigger flag, so Boom runs whether or not the ship is
 * still inside.
 */
using UnityEngine;
using System.Collections;
public class MiniBoomerTrigger : MonoBehaviour {
	public GameObject explosion;
	public BoomerMini boomerScript;
	public BoomerLight lightScript;
	public float timer = 0.2f;
	public PlayerControllerClassic shipScript;
	public PlayerControllerCargo shipScript2;
	public GameObject ship;
	void Start(){
		boomerScript = (BoomerMini) transform.parent.GetComponent("BoomerMini");
		lightScript = (BoomerLight) GetComponentInChildren(typeof(BoomerLight));
		if (GameObject.Find("Lander3 NEW"))
			shipScript = (PlayerControllerClassic) GameObject.Find("Lander3 NEW").GetComponent(typeof(PlayerControllerClassic));
		if (GameObject.Find("Lander3 NEW Cargo"))
			shipScript2 = (PlayerControllerCargo) GameObject.Find("Lander3 NEW Cargo").GetComponent(typeof(PlayerControllerCargo));
	}
	void OnTriggerEnter (Collider tick){
		// Each entry starts another countdown; the first Boom destroys the parent, and this child
		// goes with it.
		if((tick.gameObject.tag == "Player") || (tick.gameObject.tag == "ShipLoaded"))
			StartCoroutine(Tick());
	}
	void OnTriggerExit (Collider tick){
		if((tick.gameObject.tag == "Player") || (tick.gameObject.tag == "ShipLoaded")){
			audio.Stop();
		}
	}
	IEnumerator Tick(){
		lightScript.ticking = true;
		yield return new WaitForSeconds(2);
		Boom();
	}
	void Boom(){
		// The else makes the classic controller win if both landers exist.
		if (GameObject.Find("Lander3 NEW"))
			shipScript.detected = false;
		else if (GameObject.Find("Lander3 NEW Cargo"))
			shipScript2.detected = false;
		Instantiate(explosion, this.transform.position, this.transform.rotation);
		Destroy(transform.parent.gameObject);
	}
}
