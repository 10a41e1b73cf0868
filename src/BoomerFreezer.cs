/*
 * Drifts toward the ship while the ship lingers in its trigger and flags the lander's controller
 * as detected during the visit. Start caches the controller of the lander found by name.
 * OnTriggerEnter sets detected. OnTriggerStay makes the rigidbody non-kinematic and steps toward
 * the Player- or ShipLoaded-tagged object. OnTriggerExit restores kinematic mode, clears detected
 * and, for the cargo lander, logs Cargo Lost!.
 */
using UnityEngine;

public class BoomerFreezer : MonoBehaviour 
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
			// Each call moves at most speed × deltaTime: 5 × 0.02 gives 0.1 units, and MoveTowards
			// never overshoots the ship.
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
				shipScript.detected = true;
				// Only one controller is flagged: the classic lander wins if both landers exist.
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
			// Back to kinematic so the object stays put once the ship has left the trigger.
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
				// The message is logged only on the cargo-lander path, after its detected flag is
				// cleared.
				Debug.Log("Cargo Lost!");
			}
		}
	}
}
