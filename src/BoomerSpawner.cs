/*
 * Draws this body toward the player ship while the ship stays inside its trigger, and sets the
 * ship controller's detected flag on entry and clears it on exit. Start caches the classic or
 * cargo controller according to which lander object is in the scene, and the enter and exit
 * handlers repeat that lookup to choose which one to write.
 */
using UnityEngine;

public class BoomerSpawner : MonoBehaviour {
	public float speed = 4;
	public bool closeEnough;
	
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
	
	// Update is called once per frame
	public void Update () {
	
	
	}
	
		
	/// <summary>
	/// Each physics step in range it moves at most speed * deltaTime toward the ship, e.g. 4 * 0.02
	/// s = 0.08 units; closeEnough halts the approach, and a ship tagged ShipLoaded is looked up by
	/// that tag instead.
	/// </summary>
	public void OnTriggerStay (Collider trig) {
	
	rigidbody.isKinematic = false;
	 if (trig.gameObject.tag == "Player" && !closeEnough)
    {
	GameObject ship = GameObject.FindWithTag("Player");
	transform.position = Vector3.MoveTowards(transform.position, ship.transform.position, speed * Time.deltaTime);
	
}
 else if (trig.gameObject.tag == "ShipLoaded" && !closeEnough)
    {
	GameObject ship = GameObject.FindWithTag("ShipLoaded");
	transform.position = Vector3.MoveTowards(transform.position, ship.transform.position, speed * Time.deltaTime);
	
}
}
	
	public void OnTriggerEnter (Collider trig) {
			
		if (GameObject.Find("Lander3 NEW") != null)
		{
			if (trig.gameObject.tag == "Player" || trig.gameObject.tag == "ShipLoaded")
			{
				shipScript.detected = true;
			}
		}
		else if (GameObject.Find("Lander3 NEW Cargo") != null)
		{
			if (trig.gameObject.tag == "Player" || trig.gameObject.tag == "ShipLoaded")
			{
				shipScript2.detected = true;
			}
		}
				
			}
			
			
			public void OnTriggerExit (Collider trig) {
			

			
			
			
			if (trig.gameObject.tag == "Player" || trig.gameObject.tag == "ShipLoaded")
			{
			// Making the body kinematic again once the ship leaves keeps physics from moving it
			// until the next approach.
			rigidbody.isKinematic = true;
			}
		if (GameObject.Find("Lander3 NEW") != null)
		{
			if (trig.gameObject.tag == "Player" || trig.gameObject.tag == "ShipLoaded")
			{
				shipScript.detected = false;
			}
		}
		else if (GameObject.Find("Lander3 NEW Cargo") != null)
		{
			if (trig.gameObject.tag == "Player" || trig.gameObject.tag == "ShipLoaded")
			{
				shipScript2.detected = false;
			}
		}
			}
}
