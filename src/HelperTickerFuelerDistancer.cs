/*
 * Inner proximity trigger: while a ship-tagged collider is inside, it holds the parent
 * HelperFueler's closeEnough true so the drone stops moving toward the ship, and clears it on
 * exit.
 */
using UnityEngine;

public class HelperTickerFuelerDistancer : MonoBehaviour {

public HelperFueler helperScript;
public bool inTrigger = false;

public PlayerControllerClassic shipScript;
public PlayerControllerCargo shipScript2;
public GameObject ship;
	
	// Use this for initialization
	public void Start () {
	// Needs a parent with HelperFueler.
	helperScript = (HelperFueler) transform.parent.GetComponent("HelperFueler");
		}
		
			public void OnTriggerEnter (Collider tick) 
			{
			if (tick.gameObject.tag == "Player" || tick.gameObject.tag == "ShipLoaded")
			{
			helperScript.closeEnough = true;
			inTrigger = true;
			}
			}
			
			public void OnTriggerExit (Collider tick) {
			if (tick.gameObject.tag == "Player" || tick.gameObject.tag == "ShipLoaded")
			{
			helperScript.closeEnough = false;
			inTrigger = false;
			}
			}

}
