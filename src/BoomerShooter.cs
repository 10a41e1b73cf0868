/*
 * Approaches the ship at speed 4 while it stays in this trigger, but only while closeEnough is
 * false, and toggles the ship controller's detected flag on entry and exit. Start fetches the
 * controllers from the landers found by name. Here OnTriggerStay makes the rigidbody non-kinematic
 * for any collider inside, and OnTriggerExit makes it kinematic for any collider that leaves,
 * whatever its tag.
 */
using UnityEngine;

public class BoomerShooter : MonoBehaviour 
{
	public float speed = 4;
	public bool closeEnough;
	
	public PlayerControllerClassic shipScript;
	public PlayerControllerCargo shipScript2;
	public GameObject ship;
	
	public void Start()
	{
		if(GameObject.Find("Lander3 NEW"))shipScript = (PlayerControllerClassic)GameObject.Find("Lander3 NEW").GetComponent(typeof(PlayerControllerClassic));
		if(GameObject.Find("Lander3 NEW Cargo"))shipScript2 = (PlayerControllerCargo)GameObject.Find("Lander3 NEW Cargo").GetComponent(typeof(PlayerControllerCargo));
	}
	
	public void Update()
	{
		
	}

	public void OnTriggerStay(Collider trig)
	{
		// This runs before the tag check, so any collider staying in the trigger frees the body.
		rigidbody.isKinematic = false;
		
		if(trig.gameObject.tag == "Player" && closeEnough == false)
		{
			GameObject targetObj = GameObject.FindWithTag("Player");
			// At speed 4 and a deltaTime of 0.02, each call moves at most 0.08 units toward the
			// ship.
			transform.position = Vector3.MoveTowards(transform.position, targetObj.transform.position, speed * Time.deltaTime);
		}
		else if(trig.gameObject.tag == "ShipLoaded" && closeEnough == false)
		{
			GameObject targetObjCargo = GameObject.FindWithTag("ShipLoaded");
			transform.position = Vector3.MoveTowards(transform.position, targetObjCargo.transform.position, speed * Time.deltaTime);
		}
	}
	
	public void OnTriggerEnter(Collider trig)
	{
		if(GameObject.Find("Lander3 NEW") != null)
		{
			if(trig.gameObject.tag == "Player" || trig.gameObject.tag == "ShipLoaded")
			{
				shipScript.detected = true;
				// Returning here leaves the cargo controller alone whenever the classic lander
				// exists.
				return;
			}
		}	
			
		if(GameObject.Find("Lander3 NEW Cargo") != null)
		{	
			if(trig.gameObject.tag == "Player" || trig.gameObject.tag == "ShipLoaded")
			{
				shipScript2.detected = true;
			}
		}
	}
	
	public void OnTriggerExit(Collider trig)
	{
		// Any collider leaving, tagged or not, makes the body kinematic again.
		rigidbody.isKinematic = true;
		
		if(GameObject.Find("Lander3 NEW") != null)
		{
			if(trig.gameObject.tag == "Player" || trig.gameObject.tag == "ShipLoaded")
			{
				shipScript.detected = false;
				return;
			}
		}
		
		if(GameObject.Find("Lander3 NEW Cargo") != null)
		{
			if(trig.gameObject.tag == "Player" || trig.gameObject.tag == "ShipLoaded")
			{
				shipScript2.detected = false;
			}
		}
	}
}
