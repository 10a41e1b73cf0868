/*
 * Fuel pickup: when a ship-tagged collider enters, it plays its sound, adds 50 fuel capped at 100,
 * adds 25 to the level score and rewrites the score text, then destroys itself. Start caches
 * whichever controller matches the lander present, and the trigger repeats that lookup for each
 * branch.
 */
using UnityEngine;
using System.Collections;

public class CapsuleFuel : MonoBehaviour {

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
		if(GameObject.Find("Lander3 NEW"))
		{
			audio.Play();
			// Capped after adding: 70 becomes 120, then 100; 30 becomes 80 and stays.
			shipScript.fuelAmount = shipScript.fuelAmount + 50;
			if(shipScript.fuelAmount >= 100)
				shipScript.fuelAmount = 100;
					
			shipScript.GUI.levelScore = shipScript.GUI.levelScore + 25;
			shipScript.GUI.scoreText.text = "score - " + shipScript.GUI.levelScore;
			// Unity runs an IEnumerator trigger handler as a coroutine, so destruction waits 0.1 s
			// after the sound starts.
			yield return new WaitForSeconds(.1f);
			Destroy(this.gameObject);
		}
		
		if(GameObject.Find("Lander3 NEW Cargo"))
		{
			audio.Play();
			shipScript2.fuelAmount = shipScript2.fuelAmount + 50;
			if(shipScript2.fuelAmount >= 100)
				shipScript2.fuelAmount = 100;
				
			shipScript2.GUI.levelScore = shipScript2.GUI.levelScore + 25;
			shipScript2.GUI.scoreText.text = "score - " + shipScript2.GUI.levelScore;
			yield return new WaitForSeconds(.1f);
			Destroy(this.gameObject);
		}
		}
	}
}
