/*
 * Turns a finger resting on this GUI texture into the downClicked flag on the MenuOptions
 * component, which Start finds by its tag.
 */
using UnityEngine;

[System.Serializable]
public class JoyDown : MonoBehaviour {

	public MenuOptions menuOptionsScript;
	public GameObject menuOptions;

	// Use this for initialization
	public virtual void Start () {
		menuOptionsScript = GameObject.FindWithTag("MenuOptions").GetComponent(typeof(MenuOptions)) as MenuOptions;
	}

	public virtual void Update () 
	{
		// Reset each frame, so the flag stays true only while a stationary touch is over the
		// texture.
		menuOptionsScript.downClicked = false;
		int i = 0;
		while (i < Input.touchCount) {
			Touch t = Input.GetTouch(i);
			if (t.phase == TouchPhase.Stationary && guiTexture.HitTest(t.position)) {
				menuOptionsScript.downClicked = true;
			}
			i++;
		}
	}

	// Use this for initialization
	public virtual void Main () {
		guiTexture.enabled = false;
	}
}
