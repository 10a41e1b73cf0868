/*
 * Unloads cargo when an object tagged ShipLoaded lands. The ship is found by its scene name in
 * Start, and a landing resets its tag to Player, plays the pad sound, notifies the GUI, retags
 * this pad and calls UnloadCargoA.
 */
using UnityEngine;

[System.Serializable]
public class CargoUnloadPad : MonoBehaviour {

	public GameObject ship;
	public PlayerControllerCargo shipScript;
	public InGameGUICargo GUI;

	// Use this for initialization
	public virtual void Start () 
	{
		ship = GameObject.Find("Lander3 NEW Cargo");
		shipScript = ship.GetComponent(typeof(PlayerControllerCargo)) as PlayerControllerCargo;
		GUI = GameObject.FindWithTag("GUI").GetComponent(typeof(InGameGUICargo)) as InGameGUICargo;
	}

	public virtual void OnCollisionEnter(Collision cargoLoad) 
	{
		if(cargoLoad.gameObject.tag == "ShipLoaded")
		{
			Debug.Log("Landed on A2");
			// The ship goes back to Player before unloading; any other tag only logs a reminder to
			// load first.
			ship.gameObject.tag = "Player";
			Debug.Log("Changed ships tag to Player");
			Activate();
			tag = "CargoPadAUnloaded";
			Debug.Log("Changed CargoPads script to CargoPadAUnloaded");
			shipScript.UnloadCargoA();
			Debug.Log("Cargo unloaded :D");
		}else if(cargoLoad.gameObject.tag != "ShipLoaded"){Debug.Log("Go back to A1 and load the cargo first!");}

	

	}

	public virtual void Activate() 
	{
		audio.Play();
		Debug.Log("Playing audio.");
		GUI.LZActivated();
	}

	public virtual void Main () {
	
	}
}
