/*
 * Fuel-efficiency pickup: on entry of a ship-tagged collider it plays its sound, has the ship
 * controller apply fuelEfficiencyCapsule, adds 25 to the level score, updates the score text and
 * destroys itself after 0.1 s.
 */
using UnityEngine;
using System.Collections;

public class CapsuleFuelEfficiency : MonoBehaviour {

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
			// The classic lander is checked first; the cargo branch runs only when none is found,
			// so at most one controller is credited.
			if(GameObject.Find("Lander3 NEW"))
			{
				audio.Play();
				shipScript.fuelEfficiencyCapsule();
				
				shipScript.GUI.levelScore = shipScript.GUI.levelScore + 25;
				shipScript.GUI.scoreText.text = "score - " + shipScript.GUI.levelScore;
				yield return new WaitForSeconds(.1f);
				// Destruction follows the sound by 0.1 s because Unity runs this handler as a
				// coroutine.
				Destroy(this.gameObject);
			}
			
			else if(GameObject.Find("Lander3 NEW Cargo"))
			{
				audio.Play();
				shipScript2.fuelEfficiencyCapsule();
				
				shipScript2.GUI.levelScore = shipScript2.GUI.levelScore + 25;
				shipScript2.GUI.scoreText.text = "score - " + shipScript2.GUI.levelScore;
				
				yield return new WaitForSeconds(.1f);
				Destroy(this.gameObject);
			}
		}
	}
}
