using UnityEngine;

[System.Serializable]
public class PauseMenu : MonoBehaviour {

	public GUISkin myGUI;
	public string guiMode = "InGame";
	public int btnWidth = 225;

	// Use this for initialization
	public virtual void Start () {
	}

	// Update is called once per frame
	public virtual void Update () 
	{
		if(Input.GetKeyDown("escape"))
		{
			// Freezes time-scaled motion; Update and OnGUI keep running so the button still works.
			Time.timeScale = 0;
			guiMode = "Paused";
		}
	}

	public virtual void OnGUI () 
	{
		GUI.skin = myGUI;
		// A btnWidth-wide button, centred horizontally.
		if(guiMode == "Paused" && GUI.Button(new Rect(Screen.width / 2 - btnWidth / 2, Screen.height / 2 - 100, btnWidth, 30), "Quit To Main Menu"))
		{
			// Restoring timeScale before loading keeps the next scene from starting frozen.
			Time.timeScale = 1;
			Application.LoadLevel(1);
			print("quiting :*");
		}
	}

	public virtual void Main () {
	}
}
