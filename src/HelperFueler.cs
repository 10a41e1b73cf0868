/*
 * Fuel drone body: follows the ship while it is inside the outer trigger, spends its own reserve
 * while its child ticker reports refuelling, and falls under gravity once empty.
 * HelperTickerFueler sets needsFuel, HelperTickerFuelerDistancer sets closeEnough to stop the
 * approach, and the child HelperLight flags are cleared when fuel runs out.
 */
using UnityEngine;

public class HelperFueler : MonoBehaviour {

public float speed = 5;
public bool closeEnough = false;

/// <summary>
/// Drone reserve; on reaching 0 it is clamped and haveFuel clears, and none of these classes sets
/// it back to true.
/// </summary>
public float fuelAmount = 200;
public float fuelBurnSpeed = 1;
public bool haveFuel = true;

public HelperTickerFueler helperTicker;
public HelperLight lightScript;

public PlayerControllerClassic shipScript;
public PlayerControllerCargo shipScript2;

	// Use this for initialization
	public void Start () {
		
		helperTicker = GetComponentInChildren(typeof(HelperTickerFueler)) as HelperTickerFueler;
		lightScript = GetComponentInChildren(typeof(HelperLight)) as HelperLight;
		
		if (GameObject.Find("Lander3 NEW"))
		shipScript = GameObject.Find("Lander3 NEW").GetComponent(typeof(PlayerControllerClassic)) as PlayerControllerClassic;
		
		else if (GameObject.Find("Lander3 NEW Cargo"))
		shipScript2 = GameObject.Find("Lander3 NEW Cargo").GetComponent(typeof(PlayerControllerCargo)) as PlayerControllerCargo;
		}
	
	// Update is called once per frame
	public void Update () {
	
	if (haveFuel == false)
	{
		lightScript.ticking = false;
		lightScript.Light = false;
		// With no fuel, rotation is unlocked and gravity applies, so the drone drops.
		rigidbody.freezeRotation = false;
		rigidbody.useGravity = true;
	}
	if (helperTicker.needsFuel)
	{
		fuelAmount -= fuelBurnSpeed * Time.deltaTime;
			if(fuelAmount <= 0)
			{
				fuelAmount = 0;
				haveFuel = false;
			}
	}
	}
	

	public void OnTriggerStay (Collider trig) {
	rigidbody.isKinematic = false;
	 if (trig.gameObject.tag == "Player" && !closeEnough && haveFuel == true)
    {
	GameObject ship = GameObject.FindWithTag("Player");
	transform.position = Vector3.MoveTowards(transform.position, ship.transform.position, speed * Time.deltaTime);
			if (helperTicker.needsFuel)
			{
				// This burn adds to the one in Update for a Player-tagged ship; a ShipLoaded ship
				// drains the reserve only through Update.
				fuelAmount -= fuelBurnSpeed * Time.deltaTime;
				if(fuelAmount <= 0)
				{
					fuelAmount = 0;
					haveFuel = false;
				}
			}
}
 else if (trig.gameObject.tag == "ShipLoaded" && !closeEnough && haveFuel == true)
    {
	GameObject ship = GameObject.FindWithTag("ShipLoaded");
	transform.position = Vector3.MoveTowards(transform.position, ship.transform.position, speed * Time.deltaTime);
	
	
}
}
			public void OnTriggerExit (Collider trig) {
			rigidbody.isKinematic = true;
			}
}
