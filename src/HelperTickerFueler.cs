/*
 * Refuelling zone of the drone: while a ship-tagged collider stays inside, Tick raises the light
 * flag and Assist sets the controller's fueling, starts the particle emitter and raises needsFuel,
 * which HelperFueler reads to burn its reserve. Leaving the zone clears fueling, needsFuel and the
 * emitter.
 */
using UnityEngine;

public class HelperTickerFueler : MonoBehaviour {
	
	public ParticleEmitter explosion;
	public HelperFueler helperScript;
	public HelperLight lightScript;
	public float timer = .2f;
	public bool inTrigger = false;
	public bool needsFuel = false;
	public PlayerControllerClassic shipScript;
	public PlayerControllerCargo shipScript2;
	public GameObject ship;
	
	// Use this for initialization
	public void Start () {
		// The parent must carry a HelperFueler; Update and Assist read its haveFuel.
		helperScript = (HelperFueler) transform.parent.GetComponent("HelperFueler");
		lightScript = GetComponentInChildren(typeof(HelperLight)) as HelperLight;
		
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
		
if (GameObject.Find("Lander3 NEW"))
	{
	// Stops refuelling as soon as the ship reaches 100 or the drone runs dry, even while the ship
	// is still inside the zone.
	if (shipScript.fuelAmount >= 100 || !helperScript.haveFuel)
	{
		shipScript.fueling = false;
		needsFuel = false;
	}
}
if (GameObject.Find("Lander3 NEW Cargo"))
	{
	if (shipScript2.fuelAmount >= 100 || !helperScript.haveFuel)
	{
		shipScript2.fueling = false;
		needsFuel = false;
	}
}
}

	/// <summary>
	/// OnTriggerStay repeats every physics step, so Tick and Assist run continually while the ship
	/// stays inside.
	/// </summary>
	public void OnTriggerStay (Collider tick) {
			
			if (tick.gameObject.tag == "Player" || tick.gameObject.tag == "ShipLoaded")
			{
			inTrigger = true;
			Tick ();
			
			
			}
			}
			
			public void OnTriggerExit (Collider tick) {
			// The light flag clears for any collider leaving, but fueling only resets for ship
			// tags.
			lightScript.ticking = false;
			if (tick.gameObject.tag == "Player" || tick.gameObject.tag == "ShipLoaded")
			{
			inTrigger = false;
			explosion.emit = false;
			if (inTrigger == false)
			{
				if (GameObject.Find("Lander3 NEW"))
				{
				shipScript.fueling = false;
				needsFuel = false;
				}
				if (GameObject.Find("Lander3 NEW Cargo"))
				{
				shipScript2.fueling = false;
				needsFuel = false;
				}
			}
			
			}

			}
			
	
	public void Tick () {
	lightScript.ticking = true;
		Assist();
	}
	
	public void Assist () {
		if (inTrigger)
		{
			if (GameObject.Find("Lander3 NEW"))
			{
			// Fueling starts only below 100 with drone fuel left: at 99.5 it starts, at 100 Assist
			// does nothing and Update keeps it off.
			if (shipScript.fuelAmount < 100 && helperScript.haveFuel)
			{
				shipScript.fueling = true;
				explosion.emit =true;
				needsFuel = true;
			}
			}
			
			if (GameObject.Find("Lander3 NEW Cargo"))
			{
			if (shipScript2.fuelAmount < 100 && helperScript.haveFuel)
			{
				shipScript2.fueling = true;
				explosion.emit =true;
				needsFuel = true;
			}
			}
		}
	}
}
