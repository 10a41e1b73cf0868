/*
 * Slows the player ship two seconds after it enters this trigger. Entry starts the countdown and
 * lights the BoomerLight. Boom adds 50 to the level score. If the ship is still inside, it calls
 * BoomerSlow and clears detected. It then spawns the explosion and lets the parent fall under
 * gravity.
 */
using UnityEngine;
using System.Collections;
public class SlowerTrigger : MonoBehaviour {
	public GameObject explosion;
	public BoomerSlower boomerScript;
	public BoomerLight lightScript;
	public float timer = 0.2f;
	public bool inTrigger;
	public PlayerControllerClassic shipScript;
	public PlayerControllerCargo shipScript2;
	public GameObject ship;
	void Start(){
		boomerScript = (BoomerSlower) transform.parent.GetComponent("BoomerSlower");
		lightScript = (BoomerLight) GetComponentInChildren(typeof(BoomerLight));
		// Only the controller for the lander found by name is fetched, from the object tagged
		// Player; the other field stays null.
		if (GameObject.Find("Lander3 NEW"))
			shipScript = (PlayerControllerClassic) GameObject.FindWithTag("Player").GetComponent(typeof(PlayerControllerClassic));
		if (GameObject.Find("Lander3 NEW Cargo"))
			shipScript2 = (PlayerControllerCargo) GameObject.FindWithTag("Player").GetComponent(typeof(PlayerControllerCargo));
	}
	void OnTriggerEnter (Collider tick){
		if((tick.gameObject.tag == "Player") || (tick.gameObject.tag == "ShipLoaded")){
			inTrigger = true;
			// Re-entering while the light ticks joins the running countdown.
			if(!lightScript.ticking) StartCoroutine(Tick());
		}
	}
	void OnTriggerExit (Collider tick){
		if((tick.gameObject.tag == "Player") || (tick.gameObject.tag == "ShipLoaded")){
			// Exiting before two seconds avoids the slow, yet the score is still awarded.
			inTrigger = false;
			audio.Stop();
		}
	}
	IEnumerator Tick(){
		lightScript.ticking = true;
		yield return new WaitForSeconds(2);
		Boom();
	}
	void Boom(){
		if (GameObject.Find("Lander3 NEW")){
			shipScript.GUI.levelScore = shipScript.GUI.levelScore+50;
			shipScript.GUI.scoreText.text = "score - "+shipScript.GUI.levelScore;
		}
		if (GameObject.Find("Lander3 NEW Cargo")){
			shipScript2.GUI.levelScore = shipScript2.GUI.levelScore+50;
			shipScript2.GUI.scoreText.text = "score - "+shipScript2.GUI.levelScore;
		}
		// inTrigger reflects whether the ship is inside when the countdown ends, not at entry.
		if (inTrigger == true){
			if (GameObject.Find("Lander3 NEW")){
				shipScript.BoomerSlow();
				shipScript.detected = false;
			}
			if (GameObject.Find("Lander3 NEW Cargo")){
				shipScript2.BoomerSlow();
				shipScript2.detected = false;
			}
			inTrigger = false;
		}
		Instantiate(explosion, this.transform.position, this.transform.rotation);
		transform.parent.rigidbody.freezeRotation = false;
		transform.parent.rigidbody.useGravity = true;
		transform.parent.rigidbody.isKinematic = false;
		// Both colliders are disabled so the fallen device cannot start another countdown.
		transform.collider.enabled = false;
		transform.parent.collider.enabled = false;
	}
}
