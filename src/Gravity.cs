/*
 * Toggles the ship's gravity from a touch on this GUI texture. Start finds MenuOptions by tag and,
 * depending on which lander exists by name, takes the classic or the cargo controller from the
 * Player-tagged object. Each new touch sets gravityClicked, and the block for the lander present
 * reads it, clears it and turns gravity off or on to invert the ship's current state.
 */
using UnityEngine;

[System.Serializable]
public class Gravity : MonoBehaviour {

	public MenuOptions menuOptionsScript;
	public GameObject menuOptions;
	public PlayerControllerClassic shipScript;
	public PlayerControllerCargo shipScript2;
	public GameObject ship;
	

	// Use this for initialization
	public virtual void Start () 
	{
		menuOptionsScript = GameObject.FindWithTag("MenuOptions").GetComponent(typeof(MenuOptions)) as MenuOptions;
	
		if(GameObject.Find("Lander3 NEW")){
			shipScript = GameObject.FindWithTag("Player").GetComponent(typeof(PlayerControllerClassic)) as PlayerControllerClassic;}
		
		if(GameObject.Find("Lander3 NEW Cargo")){
			shipScript2 = GameObject.FindWithTag("Player").GetComponent(typeof(PlayerControllerCargo)) as PlayerControllerCargo;}
	}

	public virtual void Update () 
	{
		// Acts only while the ship has SGN on board.
		if((shipScript && shipScript.haveSgn) || (shipScript2 && shipScript2.haveSgn))
		{
			int i = 0;
			while (i < Input.touchCount) {
				Touch t = Input.GetTouch(i);
				// Only the Began phase counts, so a held finger toggles once rather than every
				// frame.
				if (t.phase == TouchPhase.Began && guiTexture.HitTest(t.position)) 
				{
				menuOptionsScript.gravityClicked = true;
				if(GameObject.Find("Lander3 NEW"))
				if (menuOptionsScript.gravityClicked && shipScript.gravity)
				{
					menuOptionsScript.gravityClicked = false;
				shipScript.TurnGravityOff();
				}else if(menuOptionsScript.gravityClicked && !shipScript.gravity)
				{
					menuOptionsScript.gravityClicked = false;
					shipScript.TurnGravityOn();
				}

				// The classic block clears gravityClicked, so this block acts only when that one
				// did not.
				if(GameObject.Find("Lander3 NEW Cargo"))
				if (menuOptionsScript.gravityClicked && shipScript2.gravity)
				{
					menuOptionsScript.gravityClicked = false;
					shipScript2.TurnGravityOff();
				}else if(menuOptionsScript.gravityClicked && !shipScript2.gravity)
				{
					menuOptionsScript.gravityClicked = false;
					shipScript2.TurnGravityOn();
				}
					}
				i++;
			}
		}
	}

	public virtual void Main () {
		guiTexture.enabled = false;
	}
}
