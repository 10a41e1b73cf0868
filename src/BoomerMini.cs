/*
 * Follows the ship while it remains in this trigger and marks the ship's controller as detected.
 * Unlike its siblings, Start fetches each controller from the lander object found by name and
 * starts the rigidbody kinematic, so the object holds still until a ship arrives. OnTriggerEnter
 * releases the body and sets detected. OnTriggerStay moves toward the tagged ship. OnTriggerExit
 * makes the body kinematic again and clears detected.
 */
using UnityEngine;

public class BoomerMini : MonoBehaviour 
{
	public float speed = 5;
	public PlayerControllerClassic shipScript;
	public PlayerControllerCargo shipScript2;
	public GameObject ship;
	
	public void Start()
	{
		if(GameObject.Find("Lander3 NEW"))shipScript = (PlayerControllerClassic)GameObject.Find("Lander3 NEW").GetComponent(typeof(PlayerControllerClassic));
		if(GameObject.Find("Lander3 NEW Cargo"))shipScript2 = (PlayerControllerCargo)GameObject.Find("Lander3 NEW Cargo").GetComponent(typeof(PlayerControllerCargo));
		// Starting kinematic keeps physics from moving this object before any ship has entered the
		// trigger.
		rigidbody.isKinematic = true;
	}
	
	public void OnTriggerStay(Collider trig)
	{
		if(trig.gameObject.tag == "Player")
		{
			rigidbody.isKinematic = false;
			
			GameObject targetObj = GameObject.FindWithTag("Player");
			// With speed 5 and a deltaTime of 0.02, the object closes at most 0.1 units per call
			// and stops on the ship's position rather than passing it.
			transform.position = Vector3.MoveTowards(transform.position, targetObj.transform.position, speed * Time.deltaTime);
		}
		else if(trig.gameObject.tag == "ShipLoaded")
		{
			rigidbody.isKinematic = false;
			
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
				// The body is released on entry as well as in OnTriggerStay, so it is already
				// dynamic before the first stay callback.
				rigidbody.isKinematic = false;
				shipScript.detected = true;
				return;
			}
		}
		
		if(GameObject.Find("Lander3 NEW Cargo") != null)
		{
			if(trig.gameObject.tag == "Player" || trig.gameObject.tag == "ShipLoaded")
			{
				rigidbody.isKinematic = false;
				shipScript2.detected = true;
			}
		}
	}
	
	public void OnTriggerExit(Collider trig)
	{
		if(trig.gameObject.tag == "Player" || trig.gameObject.tag == "ShipLoaded")
		{
			rigidbody.isKinematic = true;
		}
		
		if(GameObject.Find("Lander3 NEW") != null)
		{
			if(trig.gameObject.tag == "Player" || trig.gameObject.tag == "ShipLoaded")
			{
				shipScript.detected = false;
				// Returning keeps the cargo controller untouched whenever the classic lander
				// exists.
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
