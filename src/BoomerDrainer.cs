/*
 * Chases the ship while it stays in this trigger and keeps the lander controller's detected flag
 * in step with the ship's presence. Start looks up the controller for whichever lander object
 * exists by name. OnTriggerEnter raises detected and OnTriggerExit lowers it. OnTriggerStay frees
 * the rigidbody from kinematic mode and closes in on the ship by up to speed × deltaTime per call.
 */
using UnityEngine;

public class BoomerDrainer : MonoBehaviour 
{
	public float speed = 5;
	public PlayerControllerClassic shipScript;
	public PlayerControllerCargo shipScript2;
	public GameObject ship;
	
	public void Start()
	{
		if(GameObject.Find("Lander3 NEW"))shipScript = (PlayerControllerClassic)GameObject.FindWithTag("Player").GetComponent(typeof(PlayerControllerClassic));
		if(GameObject.Find("Lander3 NEW Cargo"))shipScript2 = (PlayerControllerCargo)GameObject.FindWithTag("Player").GetComponent(typeof(PlayerControllerCargo));
	}
	
	public void OnTriggerStay(Collider trig)
	{
		if(trig.gameObject.tag == "Player")
		{
			rigidbody.isKinematic = false;
			
			GameObject targetObj = GameObject.FindWithTag("Player");
			transform.position = Vector3.MoveTowards(transform.position, targetObj.transform.position, speed * Time.deltaTime);
		}
		else if(trig.gameObject.tag == "ShipLoaded")
		{
			rigidbody.isKinematic = false;
			
			GameObject targetObjCargo = GameObject.FindWithTag("ShipLoaded");
			// A loaded ship carries the ShipLoaded tag, so it is looked up by that tag instead of
			// Player.
			transform.position = Vector3.MoveTowards(transform.position, targetObjCargo.transform.position, speed * Time.deltaTime);
		}
	}
	
	public void OnTriggerEnter(Collider trig)
	{
		if(GameObject.Find("Lander3 NEW") != null)
		{
			if(trig.gameObject.tag == "Player" || trig.gameObject.tag == "ShipLoaded")
			{
				// The early return skips the cargo lander's controller whenever the classic lander
				// exists.
				shipScript.detected = true;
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
		if(trig.gameObject.tag == "Player" || trig.gameObject.tag == "ShipLoaded")
		{
			// This runs before the detected checks, so the body becomes kinematic again whichever
			// lander is present.
			rigidbody.isKinematic = true;
		}
		
		if(GameObject.Find("Lander3 NEW") != null)
		{
			if(trig.gameObject.tag == "Player" || trig.gameObject.tag == "ShipLoaded")
			{
				// detected stays true as long as the ship has not left, even though OnTriggerStay
				// keeps firing.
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
