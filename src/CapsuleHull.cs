/*
 * Hull pickup: on entry of a ship-tagged collider it plays its sound, sets the controller's
 * hitMagnitude to 5, calls hullCapsule, adds 25 to the level score and updates the score text,
 * then destroys itself after 0.1 s.
 */
using UnityEngine;
using System.Collections;

public class CapsuleHull : MonoBehaviour {

	public PlayerControllerClassic shipScript;
	public PlayerControllerCargo shipScript2;
	public GameObject ship;
	
	// Use this for initialization
	public void Start () {
	
		if (GameObject.Find("Lander3 NEW"))
		{
		shipScript = GameObject.FindWithTag("Player").GetComponent(typeof(PlayerControllerClassic)) as PlayerControllerClassic;
		}
		
		if (GameObject.Find("Lander3 NEW Cargo"))
		{
		shipScript2 = GameObject.FindWithTag("Player").GetComponent(typeof(PlayerControllerCargo)) as PlayerControllerCargo;
		}
	}
	
	public IEnumerator OnTriggerEnter(Collider pickup)
	{
	if (pickup.gameObject.tag == "Player" || pickup.gameObject.tag == "ShipLoaded")
	{
		// Only one branch runs: the cargo controller is used just when no classic lander exists.
		if(GameObject.Find("Lander3 NEW"))
		{
			audio.Play();
			// hitMagnitude is set before hullCapsule is called, so the value 5 is already in place
			// when that call runs.
			shipScript.hitMagnitude = 5;
			shipScript.hullCapsule();
			shipScript.GUI.levelScore = shipScript.GUI.levelScore + 25;
			shipScript.GUI.scoreText.text = "score - " + shipScript.GUI.levelScore;
			yield return new WaitForSeconds(.1f);
			Destroy(this.gameObject);
			
		}
		else if(GameObject.Find("Lander3 NEW Cargo"))
		{
			audio.Play();
			shipScript2.hitMagnitude = 5;
			shipScript2.hullCapsule();
			shipScript2.GUI.levelScore = shipScript2.GUI.levelScore + 25;
			shipScript2.GUI.scoreText.text = "score - " + shipScript2.GUI.levelScore;
			yield return new WaitForSeconds(.1f);
			Destroy(this.gameObject);
			
		}
		}
	}
}
