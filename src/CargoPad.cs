/*
 * Cargo pad: Start binds to the cargo lander and its controller by name and to the cargo GUI by
 * tag. When the Player-tagged ship collides, the ship is retagged ShipLoaded, Activate plays the
 * sound, notifies the GUI and freezes the ship, then the pad retags itself and calls LoadCargoA.
 */
using UnityEngine;

public class CargoPad : MonoBehaviour
{
	public GameObject ship;
	public PlayerControllerCargo shipScript;
	public InGameGUICargo GUI;
	
	// Use this for initialization
	public void Start ()
	{
		ship = GameObject.Find("Lander3 NEW Cargo");
		shipScript = ship.GetComponent(typeof(PlayerControllerCargo)) as PlayerControllerCargo;
		GUI = GameObject.FindWithTag("GUI").GetComponent(typeof(InGameGUICargo)) as InGameGUICargo;
		Debug.Log ("Connected to ShipsScript to control cargo load and to GUI for score");
	}
	
	public void OnCollisionEnter(Collision cargoLoad) {
		if (cargoLoad.gameObject.tag == "Player")
		{
			Debug.Log ("Landed on A1");
			// Once retagged, this ship no longer matches Player, so its later contacts take the
			// logging branch.
			ship.gameObject.tag = "ShipLoaded";
			Debug.Log ("Changed ships tag to ShipLoaded");
			Activate();
			gameObject.tag = "CargoPadALoaded";
			Debug.Log ("Changed CargoPads script to CargoPadALoaded");
			shipScript.LoadCargoA();	
			Debug.Log ("Cargo loaded :)");	
	} else if (cargoLoad.gameObject.tag != "Player")
	{Debug.Log ("Already Landed on A1");}
		
	}
	
	public void Activate () {
		audio.Play();
		Debug.Log ("Playing audio.");
		GUI.LZActivated();
		shipScript.Freeze();
		Debug.Log ("Freeze dammit!`");
	}
}
