/*
 * Sgn pickup: on entry of a ship-tagged collider it marks the controller as having sgn, plays its
 * sound, adds 50 to sgnAmount capped at 100, adds 25 to the level score, updates the score text
 * and destroys itself after 0.1 s. The controller is chosen by which lander object exists.
 */
using UnityEngine;
using System.Collections;

public class CapsuleSGN : MonoBehaviour {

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
			shipScript.haveSgn = true;
			audio.Play();
			// Capped after adding: 60 becomes 110, then 100; 20 becomes 70 and stays.
			shipScript.sgnAmount = shipScript.sgnAmount + 50;
			
			if(shipScript.sgnAmount >= 100)
				shipScript.sgnAmount = 100;
			
			shipScript.GUI.levelScore = shipScript.GUI.levelScore + 25;
			shipScript.GUI.scoreText.text = "score - " + shipScript.GUI.levelScore;
			yield return new WaitForSeconds(.1f);
			Destroy(this.gameObject);
		}
		
		// Checked independently of the classic branch rather than as an else.
		if(GameObject.Find("Lander3 NEW Cargo"))
		{
			shipScript2.haveSgn = true;
			audio.Play();
			shipScript2.sgnAmount = shipScript2.sgnAmount + 50;
			
			if(shipScript2.sgnAmount >= 100)
				shipScript2.sgnAmount = 100;
			shipScript2.GUI.levelScore = shipScript2.GUI.levelScore + 25;
			shipScript2.GUI.scoreText.text = "score - " + shipScript2.GUI.levelScore;
			yield return new WaitForSeconds(.1f);
			Destroy(this.gameObject);
		}
		
		}
	}
}
