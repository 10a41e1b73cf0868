/*
 * Homes in on the ship for as long as it stays in this trigger, and reports the encounter through
 * the ship controller's detected flag. Start caches the controller of whichever lander is in the
 * scene. OnTriggerEnter sets the flag. OnTriggerStay makes the rigidbody non-kinematic and
 * advances toward the object with the matching tag. OnTriggerExit sets the body kinematic again
 * and resets the flag.
 */
using UnityEngine;

public class BoomerRuster : MonoBehaviour 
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
			// The target is the first object tagged Player, not necessarily the collider that
			// triggered this call.
			transform.position = Vector3.MoveTowards(transform.position, targetObj.transform.position, speed * Time.deltaTime);
		}
		else if(trig.gameObject.tag == "ShipLoaded")
		{
			rigidbody.isKinematic = false;
			
			GameObject targetObjCargo = GameObject.FindWithTag("ShipLoaded");
			// Example: at speed 5 and a deltaTime of 0.02, a ship 0.05 units away is reached
			// exactly rather than overshot.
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
				// The cargo controller is considered only when the classic lander is missing.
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
			// Only a ship leaving makes the body kinematic; other colliders leave it as it is.
			rigidbody.isKinematic = true;
		}
		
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
