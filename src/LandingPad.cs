using UnityEngine;

/// <summary>
/// Classic landing zone. A soft touch by the ship activates it: it plays its sound, lights up and
/// reports itself to the level's GUI, once.
/// </summary>
[System.Serializable]
public class LandingPad : MonoBehaviour {
	public Light stationLight;
	public Material onMaterial;
	public Color onColor;

	public virtual void Activate() 
	{
		audio.Play();
		// Retagging marks the pad as used, so the ship no longer activates it on a later touch.
		tag = "LandingPad_Activated";
		renderer.material = onMaterial;
		stationLight.color = onColor;
		// The level's GUI is InGameGUIClassic or InGameGUICargo; both count the zone toward the win.
		GameObject.FindWithTag("GUI").SendMessage("LZActivated");
	}
}
