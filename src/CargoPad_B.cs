/*
 * Completes a delivery when an object tagged CargoPad_A_Loaded, the tag the A pad gives the ship,
 * lands here. It tells the ship to unload, then plays a sound, retags this pad and the ship,
 * lights the pad and notifies the GUI.
 */
using UnityEngine;
[System.Serializable]
public class CargoPad_B : MonoBehaviour {
	public Light stationLight;
	public Material onMaterial;
	public Color onColor;

	public GameObject ship;
	public PlayerControllerCargo shipScript;
	public InGameGUICargo GUI;

	// Use this for initialization
	public virtual void Start () 
	{
		shipScript = ship.GetComponent(typeof(PlayerControllerCargo)) as PlayerControllerCargo;
		GUI = GameObject.FindWithTag("GUI").GetComponent(typeof(InGameGUICargo)) as InGameGUICargo;
	}

	public virtual void OnCollisionEnter(Collision cargoUnload) 
	{
		// The ship's tag is its delivery state; after Activate it reads CargoPad_B_Unloaded, so a
		// second landing only prints.
		if(cargoUnload.gameObject.tag == "CargoPad_A_Loaded")
		{
			shipScript.UnloadCargoA();
			Activate();
			
		}else if(cargoUnload.gameObject.tag == "CargoPad_B_Unloaded"){print("Already unloaded...");}

	

	}

	public virtual void Activate() 
	{
		audio.Play();
		// Retagging marks this pad and the unloaded ship as done.
		tag = "CargoPad_B_Unloaded";
		ship.tag = "CargoPad_B_Unloaded";
		renderer.material = onMaterial;
		stationLight.color = onColor;
		GUI.LZActivated();
	}

	public virtual void Main () {
	
	}
}
