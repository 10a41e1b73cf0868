/*
 * Pulls this object toward the ship while the ship is inside its trigger, and tells the ship's
 * controller it has been detected. Start caches the controller of whichever lander is in the
 * scene. OnTriggerEnter and OnTriggerExit set and clear that controller's detected flag. While a
 * Player or ShipLoaded collider stays inside, OnTriggerStay makes the rigidbody non-kinematic and
 * moves the object toward the first object carrying that tag.
 */
using UnityEngine;

public class Boomer : MonoBehaviour 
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
			// MoveTowards stops at the target and never passes it: with speed 5 and a deltaTime of
			// 0.02, each call moves at most 0.1 units.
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
				// Returning here means the cargo branch runs only when no object named Lander3 NEW
				// is found.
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
			// Setting the body back to kinematic stops physics from moving the object once the
			// ship has left.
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
