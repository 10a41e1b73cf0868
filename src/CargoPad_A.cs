using UnityEngine;

[System.Serializable]
public class CargoPad_A : MonoBehaviour {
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
	
	public virtual void OnCollisionEnter(Collision cargoLoad) 
	{
		// Loads only for an object tagged "Player"; activation retags the ship, so a later landing
		// only logs.
		if(cargoLoad.gameObject.tag == "Player")
		{
			Activate();
			shipScript.LoadCargoA();
			
		}else if(cargoLoad.gameObject.tag == "CargoPad_A_Loaded"){print("Already loaded...");}

	

	}

	public virtual void Activate() 
	{
		audio.Play();
		// Retagging marks the pad as used and the ship as loaded; the B pad looks for
		// "CargoPad_A_Loaded" on whatever lands on it.
		tag = "CargoPad_A_Loaded";
		ship.tag = "CargoPad_A_Loaded";
		renderer.material = onMaterial;
		stationLight.color = onColor;
		GUI.LZActivated();
	}

	public virtual void Main () {
	
	}
}
