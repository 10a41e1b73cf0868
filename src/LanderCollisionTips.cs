/*
 * Runs on a reinforced door that a lander pushes open. While a ship tagged Player or ShipLoaded
 * touches it with down or up held together with the trigger or the touch activate button, the
 * door's rigidbody becomes light and the lander's thruster particles emit; otherwise the door
 * becomes very heavy and the thrusters stop. Start looks up the touch menu and whichever lander
 * objects exist, and the collision and Update callbacks read those references. A lander's first
 * touch raises a tip that pauses the game until dismissed, remembered per ship type in
 * PlayerPrefs.
 */
using UnityEngine;

[System.Serializable]
public class LanderCollisionTips : MonoBehaviour
{
	/// <summary>
	/// Set in Start from the object named "Lander3 NEW"; left unset when that object is absent, so
	/// each use is guarded by the same name lookup.
	/// </summary>
	public PlayerControllerClassic shipScript;
	public PlayerControllerCargo shipScript2;
	public GameObject ship;
	
	/// <summary>
	/// Supplies the touch buttons (down, up, activate) used as an alternative to the Vertical and
	/// Trigger axes.
	/// </summary>
	public MenuOptions menuOptionsScript;
	public GameObject menuOptions;
	
	/// <summary>
	/// Raised by OnCollisionEnter when the classic lander touches the door; OnGUI shows the tip
	/// only while this is true and the saved flag is 0.
	/// </summary>
	public bool showTip1;
	/// <summary>
	/// Same as showTip1, for the cargo lander and the Cargo flag.
	/// </summary>
	public bool showTip2;
	
	public GUISkin myGUI;
	

	
	public virtual void Start()
	{
		menuOptionsScript = (MenuOptions)GameObject.FindWithTag("MenuOptions").GetComponent(typeof(MenuOptions));
		
		if (GameObject.Find("Lander3 NEW"))
		{
			shipScript = (PlayerControllerClassic)GameObject.Find("Lander3 NEW").GetComponent(typeof(PlayerControllerClassic));
		}
		
		if (GameObject.Find("Lander3 NEW Cargo"))
		{
			shipScript2 = (PlayerControllerCargo)GameObject.Find("Lander3 NEW Cargo").GetComponent(typeof(PlayerControllerCargo));
		}
		
		// check if should show tip
		if (PlayerPrefs.GetInt("ShownTipInClassicRE") == 1)
		{
			// A stored 1 means the tip was dismissed before; any other value, including a missing
			// key, is normalized to 0 so OnGUI will show it.
			PlayerPrefs.SetInt("ShownTipInClassicRE", 1);
			Debug.Log("Tip already shown in Classic!");
		}
		else
		{
			PlayerPrefs.SetInt("ShownTipInClassicRE", 0);
			Debug.Log("Gonna show tip in Classic!");
		}
		
		if (PlayerPrefs.GetInt("ShownTipInCargoRE") == 1)
		{
			PlayerPrefs.SetInt("ShownTipInCargoRE", 1);
			Debug.Log("Tip already shown in Cargo!");
		}
		else
		{
			PlayerPrefs.SetInt("ShownTipInCargoRE", 0);
			Debug.Log("Gonna show tip in Cargo!");
		}
	}



	public virtual void OnCollisionStay(Collision coll)
	{
		// pushing
		if (((Input.GetAxis("Vertical") != 0 && Input.GetAxis("Trigger") > 0) || 
		    (menuOptionsScript.downClicked && menuOptionsScript.activateClicked))
		    && (coll.gameObject.tag == "Player" || coll.gameObject.tag == "ShipLoaded"))
		{
			// Light enough for the lander's push to move the door, while 100000 keeps it
			// effectively immovable.
			rigidbody.mass = 100;
			// The lookup runs on every contact frame, so a lander's thruster is touched only while
			// that lander exists in the scene.
			if (GameObject.Find("Lander3 NEW"))
			{
				shipScript.mainPushThruster.emit = true;
			}
			
			if (GameObject.Find("Lander3 NEW Cargo"))
			{
				shipScript2.mainPushThruster.emit = true;
			}
		}
		else
			if (Input.GetAxis("Vertical") == 0 || Input.GetAxis("Trigger") == 0 || 
			    menuOptionsScript.upClicked || menuOptionsScript.activateClicked)
			if (coll.gameObject.tag == "Player" || coll.gameObject.tag == "ShipLoaded")
		{
			// Reached when the contact is a ship and either axis is zero, or only the up or
			// activate button is pressed.
			rigidbody.mass = 100000;
			if (GameObject.Find("Lander3 NEW"))
			{
				shipScript.mainPushThruster.emit = false;
			}
			
			if (GameObject.Find("Lander3 NEW Cargo"))
			{
				shipScript2.mainPushThruster.emit = false;
			}
		}
		
		// Same test for the top thruster, used when pushing up from below. Its release leaves the
		// mass alone while the down/activate touch push above holds it.
		if (((Input.GetAxis("Vertical") != 0 && Input.GetAxis("Trigger") > 0) || 
		    (menuOptionsScript.upClicked && menuOptionsScript.activateClicked))
		    && (coll.gameObject.tag == "Player" || coll.gameObject.tag == "ShipLoaded"))
		{
			rigidbody.mass = 100;
			if (GameObject.Find("Lander3 NEW"))
			{
				shipScript.topPushThruster.emit = true;
			}
			
			if (GameObject.Find("Lander3 NEW Cargo"))
			{
				shipScript2.topPushThruster.emit = true;
			}
		}
		else
			if (Input.GetAxis("Vertical") == 0 || Input.GetAxis("Trigger") == 0 || 
			    menuOptionsScript.upClicked || menuOptionsScript.activateClicked)
			if ((coll.gameObject.tag == "Player" || coll.gameObject.tag == "ShipLoaded") && !(menuOptionsScript.downClicked && menuOptionsScript.activateClicked))
		{
			rigidbody.mass = 100000;
			if (GameObject.Find("Lander3 NEW"))
			{
				shipScript.topPushThruster.emit = false;
			}
			
			if (GameObject.Find("Lander3 NEW Cargo"))
			{
				shipScript2.topPushThruster.emit = false;
			}
		}
	}



	 

	public virtual void OnCollisionExit(Collision coll)
	{
		// Any object leaving contact, ship or not, resets the door to heavy and stops both
		// thrusters of both landers.
		rigidbody.mass = 100000;
		if (GameObject.Find("Lander3 NEW"))
		{
			shipScript.mainPushThruster.emit = false;
			shipScript.topPushThruster.emit = false;
		}
		
		if (GameObject.Find("Lander3 NEW Cargo"))
		{
			shipScript2.mainPushThruster.emit = false;
			shipScript2.topPushThruster.emit = false;
		}
	}

	
	public virtual void Update()
	{
		// diactiveaza impingerile cand opresc ori eliberezi tunrelele		
		if (Input.GetAxis("Trigger") == 0)
		if (GameObject.FindWithTag("Player") || GameObject.FindWithTag("ShipLoaded"))
		if (GameObject.Find("Lander3 NEW"))
		{
			// The else pairs with the classic-lander check, so the cargo lander's thrusters are
			// cleared only when no classic lander is found.
			shipScript.mainPushThruster.emit = false;
			shipScript.topPushThruster.emit = false;
		}
		else
		if (GameObject.Find("Lander3 NEW Cargo"))
		{
			shipScript2.mainPushThruster.emit = false;
			shipScript2.topPushThruster.emit = false;
		}
	}

	
	public virtual void OnCollisionEnter(Collision coll)
	{
		// show tip1
		if (coll.gameObject.name == "Lander3 NEW")
		{
			showTip1 = true;
		}
		
		// show tip2
		if (coll.gameObject.name == "Lander3 NEW Cargo")
		{
			showTip2 = true;
		}
	}



	public virtual void OnGUI()
	{
		GUI.skin = myGUI;
		
		if (showTip1 == true && PlayerPrefs.GetInt("ShownTipInClassicRE") == 0)
		{
			// Freezes time-based motion while the tip is on screen; the button or Return below
			// restores a scale of 1.
			Time.timeScale = 0;

			// A 400x200 button centred on screen; && binds tighter than ||, so Return counts only
			// while showTip1 is set.
			if (GUI.Button (new Rect((Screen.width / 2) - 200, (Screen.height / 2) - 100, 400, 200), 
			    	"To open a reinforced door\nlike the one you're standing on\npress and hold down/up\nand the activate button\nto push it open.\n You do the same when aproaching\nfrom bellow.")
			    || Input.GetKeyDown(KeyCode.Return) && showTip1)
			{
				Time.timeScale = 1;
				showTip1 = false;
				// Saving 1 keeps the tip from reappearing, since Start leaves a stored 1
				// unchanged.
				PlayerPrefs.SetInt("ShownTipInClassicRE", 1);
			}
		}
		
		if (showTip2 == true && PlayerPrefs.GetInt("ShownTipInCargoRE") == 0)
		{
			// Same pause-and-dismiss flow as the classic tip, using showTip2 and the Cargo flag.
			Time.timeScale = 0;
			
			if (GUI.Button (new Rect((Screen.width / 2) - 200, (Screen.height / 2) - 100, 400, 200),
				"To open a reinforced door\nlike the one you're standing on\npress and hold down/up\nand the activate button\nto push it open.\n You do the same when aproaching\nfrom bellow.")
			    || Input.GetKeyDown(KeyCode.Return) && showTip2)
			{
				Time.timeScale = 1;
				showTip2 = false;
				PlayerPrefs.SetInt("ShownTipInCargoRE", 1);
			}
		}
	}
}
