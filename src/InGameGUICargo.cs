using UnityEngine;

// game gui handling and level management script for the lander and enforcement objects
[System.Serializable]
public class InGameGUICargo : MonoBehaviour 
{
	//===STRING VARIABLES===

	public string guiMode = "InGame"; // operating mode of the GUI (paused, in game, etc.)

	//===NUMBER VARIABLES===

	public int numActivated; // number of landing zones activated
	public int totalLZ; // total number of landing zones
	public GameObject ship; // saves a pointer to the ship object
	public PlayerControllerCargo shipScript; 	// saves pointer to the ship's script 
	public AudioClip winClip; //win clip for when the level is completed
	public AudioClip loseClip; // lose clip for when the player dies
	public AudioClip expClip; // explodes when the lander is destroyed
	public GUISkin myGUI; // the GUI Skin (colors and fonts) used in this game
	public int btnWidth = 225; // the width of the buttons used
	public GUIText scoreText; // text witht the score during the game
	public GUIText totalScoreText; // text with the total score
	public GUIText fuelText; // text with the fuel percentage during the game
	public int levelScore; // score of the current level
	public GUITexture fuelMeter; // image of the fuel meter
	public float fuelMeterStartingWidth; // image of the fuel meter's starting width (used to calculate what it should be)
	public GUITexture adrenalineMeter; // image of the adrenaline meter
	public float adrenalineMeterStartingWidth; // image of the adrenaline meter's starting width (used to calculate what it should be)
	public float newFuelAmount; // amount (percent) of fuel we have, used to update the meter
	public MenuOptions menuOptionsScript; // gathers the menu options script
	public GameObject menuOptions; // pointer to the menu options
	public string muteButtonText = "Mute Music"; // text of the music mute toggle button in the options menu
	public GUIText fps; // GUIText with the fps
	public string fpsButtonText = "Show FPS"; // text of the FPS toggle button in the options menu
	public GUIText hullIntegrity; // GUIText telling us what the current hull integrity is

	// variables to store different GUIText pointers
	public GUIText hullIntegrityBoost;
	public GUIText hullIntegrityWeakened;
	public GUIText fuelEfficiencyBoost;
	public GUIText fuelBeingDrained;
	public GUIText fuelBeingFueled;
	public GUIText detected;

	// numeric timer variables
	public float hullTimer;
	public float fuelTimer;

	public virtual void Start () 
	{
		// initialize the fuel meter
		GameObject fuelMeterRef = GameObject.Find("FuelMeter");
		Transform fuelTran = fuelMeterRef.transform.Find("Fuel");
		fuelMeter = fuelTran.guiTexture;
		
		// initialize the neutralizer meter
		GameObject adrenalineMeterRef = GameObject.Find("SGN Meter");
		Transform adrenalineTran = adrenalineMeterRef.transform.Find("Neutralizer");
		adrenalineMeter = adrenalineTran.guiTexture;
		
		// initialize the fuel percentage text
		GameObject fuelTextRef = GameObject.Find("FuelPercentage");
		fuelText = fuelTextRef.guiText;
	
		ship = GameObject.Find ("Lander3 NEW Cargo");
		shipScript = (PlayerControllerCargo)ship.GetComponent(typeof(PlayerControllerCargo));
		
		// initialize the widths of the fuel meter and adrenaline meter
		fuelMeterStartingWidth = fuelMeter.pixelInset.width;
		adrenalineMeterStartingWidth = adrenalineMeter.pixelInset.width;
		
		// initialize the menu options
		menuOptionsScript = (MenuOptions)GameObject.FindWithTag("MenuOptions").GetComponent(typeof(MenuOptions));
		
		// initialize the fps text
		GameObject fpsText = GameObject.Find ("FPS");
		fps = fpsText.guiText;
		
		// initialize all the little gui texts we have (including the text boxes at the top left that inform the player certain things, like lack of fuel, etc.)
		Transform hullIntegr = transform.Find("Hull Integrity");
		hullIntegrity = hullIntegr.guiText;
		
		Transform hullIntegrBoost = transform.Find("Hull Integrity Boost!");
		hullIntegrityBoost = hullIntegrBoost.guiText;
		
		Transform hullIntegrWeakened = transform.Find("Hull Integrity Weakened!");
		hullIntegrityWeakened = hullIntegrWeakened.guiText;
		
		Transform fuelEffiBoost = transform.Find("Fuel Efficiency Boost!");
		fuelEfficiencyBoost = fuelEffiBoost.guiText;
		
		Transform fuelBeingDrain = transform.Find("Fuel Being Drained!");
		fuelBeingDrained = fuelBeingDrain.guiText;
		
		Transform fuelFueled = transform.Find("Being Fueled");
		fuelBeingFueled = fuelFueled.guiText;
		
		Transform detectedTran = transform.Find("Detected!");
		detected = detectedTran.guiText;
		
		// load the mute toggle and set it to whatever it was saved to, to make sure that music playing options persist
		if(PlayerPrefs.GetInt("mute") == 0)
		{
			menuOptionsScript.muteToggle = false;
			PlayerPrefs.SetInt("mute", 0);
			muteButtonText = "Mute Music";
		}
		else if(PlayerPrefs.GetInt("mute") == 1)
		{
			menuOptionsScript.muteToggle = true;
			PlayerPrefs.SetInt("mute", 1);
			muteButtonText = "Unmute Music";
		}
		
		// load the fps toggle and set it to whatever it was saved to, to make sure that FPS toggling options persist
		if(PlayerPrefs.GetInt("fps") == 0)
		{
			menuOptionsScript.fps = false;
			PlayerPrefs.SetInt("fps", 0);
			fpsButtonText = "Show FPS";
		}
		else if(PlayerPrefs.GetInt("fps") == 1)
		{
			menuOptionsScript.fps = true;
			PlayerPrefs.SetInt("fps", 1);
			fpsButtonText = "Hide FPS";
		}
	}

	//===UPDATE FUNCTION===
	public virtual void Update () 
	{
		// Polled every frame; OutOfTime clears the flag, so this fires once per timeout.
		if(menuOptionsScript.outOfTime)
		{
			OutOfTime();
		}
		
		if (Input.GetKeyDown("p") && guiMode == ("InGame"))
		{
			// Pressing "p" pauses only from the InGame mode, so the win and lose menus stay.
			Time.timeScale = 0;
			guiMode = "Paused";
			Debug.Log("Paused!");
		}
		
		// Like "p", Escape only pauses from the InGame mode, so pressing it on the win or lose
		// menu does not switch to the pause menu.
		if(Input.GetKeyDown("escape") && guiMode == ("InGame"))
		{
			Time.timeScale = 0;
			guiMode = "Paused";
			Debug.Log("Paused!");
		}
		
		// update fuel percentage based on the variable newFuelAmount
		fuelText.text = ((newFuelAmount).ToString("F0")) + "%";
		
		// update the fps counter if toggled on, and hide it if toggled off
		if(menuOptionsScript.fps == (false))
			fps.guiText.enabled = (false);
		else if(menuOptionsScript.fps == (true))
			fps.guiText.enabled = (true);

		hullIntegrity.text = ("Hull Integrity: " + shipScript.hitMagnitude);
		// A hit magnitude of exactly 1 shows the weakened notice and hides the boost notice; while
		// the boost notice shows, the next branch also ends the boost.
		if(shipScript.hitMagnitude == 1 && hullIntegrityBoost.enabled == (false))
		{
			hullIntegrityWeakened.enabled = (true);
			hullIntegrityBoost.enabled = (false);
		}
		else if(shipScript.hitMagnitude == 1 && hullIntegrityBoost.enabled == (true))
		{
			hullIntegrityWeakened.enabled = (true);
			shipScript.hullIntegrityBoost = (false);
			hullIntegrityBoost.enabled = (false);
			hullTimer = 0;
		}
		else if(shipScript.hitMagnitude > 1)
			hullIntegrityWeakened.enabled = (false);
		
		if(shipScript.draining == (true))
			fuelBeingDrained.enabled = (true);
		else if(shipScript.draining == (false))
			fuelBeingDrained.enabled = (false);
		
		if(shipScript.fueling == (true))
			fuelBeingFueled.enabled = (true);
		else if(shipScript.fueling == (false))
			fuelBeingFueled.enabled = (false);
		
		if(shipScript.detected == (true))
			detected.enabled = (true);
		else if(shipScript.detected == (false))
			detected.enabled = (false);
		
		// The boost countdown runs only while the weakened notice is hidden; a weakened hull has
		// already ended the boost above.
		if(shipScript.hullIntegrityBoost == (true) && hullIntegrityWeakened.enabled != (true))
		{
			// hullTimer and fuelTimer are never set in this class; the boost lasts only as long as
			// some other code has loaded them. If a timer is 0 when the boost flag turns on, the
			// boost is cleared on the first frame.
			hullTimer = hullTimer - Time.deltaTime;
			if(hullTimer > 0)
			{
				hullIntegrityBoost.enabled = (true);
				hullIntegrityBoost.text = ("Hull Integrity Boost: " + (hullTimer).ToString("F0"));
			}
			else
			{
				shipScript.hullIntegrityBoost = (false);
				hullIntegrityBoost.enabled = (false);
				hullTimer = 0;
			}
		}
		
		if(shipScript.fuelEfficiencyBoost == (true))
		{		
			fuelTimer = fuelTimer - Time.deltaTime;
			if(fuelTimer > 0)
			{
				fuelEfficiencyBoost.enabled = (true);
				fuelEfficiencyBoost.text = ("Fuel Efficiency Boost: " + (fuelTimer).ToString("F0"));
			}
			else
			{
				shipScript.fuelEfficiencyBoost = (false);
				fuelEfficiencyBoost.enabled = (false);
				fuelTimer = 0;
			}
		}
	}
	//===ONGUI===

	public virtual void  OnGUI () 
	{
		// this handles all of the buttons on the GUI and their functions
		GUI.skin = myGUI;
		// These modes are compared as plain strings, so a misspelled mode name matches no branch
		// and shows no menu.
		if(guiMode == ("Paused"))
		{
			if(GUI.Button(new Rect(Screen.width/2 - btnWidth/2, Screen.height/2 - 60, btnWidth, 30), "Resume Game"))
			{
				Time.timeScale = 1;
				guiMode ="InGame";
				print("resuming :)");
			}
			else if (Input.GetKeyDown(KeyCode.Return))
			{
				Time.timeScale = 1;
				guiMode ="InGame";
				print("resuming :)");
			}
			
			if(GUI.Button(new Rect(Screen.width/2 - btnWidth/2, Screen.height/2 - 20, btnWidth, 30), "Options"))
			{
				guiMode ="Options";
			}
			
			if(GUI.Button(new Rect(Screen.width/2 - btnWidth/2, Screen.height/2 + 20, btnWidth, 30), "Quit To Main Menu"))
			{
				Time.timeScale = 1;
				// Build index 1 is the main menu. Leaving the level clears the timed and
				// impossible flags so the next game starts in normal mode.
				Application.LoadLevel(1); // you have to hit the build settings box for the game to recognize this number and load the right scene, as well
				print("quiting :*");
				if (PlayerPrefs.GetInt ("inTimedCargo") == 1) 
				{
					PlayerPrefs.SetInt("inTimedCargo", 0);
					Debug.Log ("Left timed mode Cargo!");
				}
				if (PlayerPrefs.GetInt ("inImpossibleCargo") == 1) 
				{
					PlayerPrefs.SetInt("inImpossibleCargo", 0);
					Debug.Log ("Left impossible mode Cargo!");
				}
			}
		}
		
		if(guiMode == ("Win"))
		{
			if(GUI.Button(new Rect(Screen.width/2 - btnWidth/2, Screen.height/2 - 60, btnWidth, 30), "Next Level"))
			{
				Time.timeScale = 1;
				// Advances to the next build index; the last level has no next scene to load.
				Application.LoadLevel(Application.loadedLevel + 1); // you have to hit the build settings box for the game to recognize this number and load the right scene, as well
				guiMode = "InGame";
				print("next level :)");
			}
			
			if(GUI.Button(new Rect(Screen.width/2 - btnWidth/2, Screen.height/2 - 20, btnWidth, 30), "Quit To Main Menu"))
			{
				Time.timeScale = 1;
				Application.LoadLevel(1); // you have to hit the build settings box for the game to recognize this number and load the right scene, as well
				print("quiting :*");
				if (PlayerPrefs.GetInt ("inTimedCargo") == 1) 
				{
					PlayerPrefs.SetInt("inTimedCargo", 0);
					Debug.Log ("Left timed mode Cargo!");
				}
				if (PlayerPrefs.GetInt ("inImpossibleCargo") == 1) 
				{
					PlayerPrefs.SetInt("inImpossibleCargo", 0);
					Debug.Log ("Left impossible mode Cargo!");
				}
			}
			
			// Unlike the Return check on the pause menu, GetButton stays true while held, so a
			// held Enter can trigger repeated level loads across OnGUI calls.
			if(Input.GetButton("Enter"))
			{
				Time.timeScale = 1;
				Application.LoadLevel(Application.loadedLevel + 1); // you have to hit the build settings box for the game to recognize this number and load the right scene, as well
				guiMode = "InGame";
				print("next level :)");
			}
		}
		
		if(guiMode == ("Lose"))
		{
			if(GUI.Button(new Rect(Screen.width/2 - btnWidth/2, Screen.height/2 - 60, btnWidth, 30), "Retry"))
			{
				Time.timeScale = 1;
				Application.LoadLevel(Application.loadedLevel); // you have to hit the build settings box for the game to recognize this number and load the right scene, as well
				guiMode = "InGame";
				print("retrying :)");
			}
			else if (Input.GetButton("Enter"))
			{
				Time.timeScale = 1;
				Application.LoadLevel(Application.loadedLevel); // you have to hit the build settings box for the game to recognize this number and load the right scene, as well
				guiMode = "InGame";
				print("retrying :)");
			}
			
			if(GUI.Button(new Rect(Screen.width/2 - btnWidth/2, Screen.height/2 - 20, btnWidth, 30), "Quit To Main Menu"))
			{
				Time.timeScale = 1;
				Application.LoadLevel(1); // you have to hit the build settings box for the game to recognize this number and load the right scene, as well
				print("quiting :*");
				if (PlayerPrefs.GetInt ("inTimedCargo") == 1) 
				{
					PlayerPrefs.SetInt("inTimedCargo", 0);
					Debug.Log ("Left timed mode Cargo!");
				}
				if (PlayerPrefs.GetInt ("inImpossibleCargo") == 1) 
				{
					PlayerPrefs.SetInt("inImpossibleCargo", 0);
					Debug.Log ("Left impossible mode Cargo!");
				}
			}
		}
		
		// The impossible-mode lose menu offers only the main menu, with no retry, matching the
		// progress wipe in Lose.
		if(guiMode == ("LoseImpossible"))
			if(GUI.Button(new Rect(Screen.width/2 - btnWidth/2, Screen.height/2 - 20, btnWidth, 30), "Quit To Main Menu"))
			{
				Time.timeScale = 1;
				Application.LoadLevel(1); // you have to hit the build settings box for the game to recognize this number and load the right scene, as well
				print("quiting :*");
				if (PlayerPrefs.GetInt ("inTimedCargo") == 1) 
				{
					PlayerPrefs.SetInt("inTimedCargo", 0);
					Debug.Log ("Left timed mode!");
				}
				if (PlayerPrefs.GetInt ("inImpossibleCargo") == 1) 
				{
					PlayerPrefs.SetInt("inImpossibleCargo", 0);
					Debug.Log ("Left impossible mode Cargo!");
				}
			}
			else if (Input.GetButton("Enter"))
			{
				Time.timeScale = 1;
				Application.LoadLevel(1); // you have to hit the build settings box for the game to recognize this number and load the right scene, as well
				print("quiting :*");
				if (PlayerPrefs.GetInt ("inTimedCargo") == 1) 
				{
					PlayerPrefs.SetInt("inTimedCargo", 0);
					Debug.Log ("Left timed mode!");
				}
				if (PlayerPrefs.GetInt ("inImpossibleCargo") == 1) 
				{
					PlayerPrefs.SetInt("inImpossibleCargo", 0);
					Debug.Log ("Left impossible mode Cargo!");
				}
			}

		if(guiMode == ("Options"))
		{
			if(GUI.Button(new Rect(Screen.width/2 - btnWidth/2, Screen.height/2 - 60, btnWidth, 30), fpsButtonText))
				if(menuOptionsScript.fps == (false) && PlayerPrefs.GetInt("fps") == 0)
				{
					menuOptionsScript.fps = (true);
					PlayerPrefs.SetInt("fps", 1);
					fpsButtonText = "Hide FPS";
				}
				else if(menuOptionsScript.fps == (true) && PlayerPrefs.GetInt("fps") == 1)
				{
					menuOptionsScript.fps = (false);
					PlayerPrefs.SetInt("fps", 0);
					fpsButtonText = "Show FPS";
				}

			if(GUI.Button(new Rect(Screen.width/2 - btnWidth/2, Screen.height/2 - 20, btnWidth, 30), muteButtonText))
				if(menuOptionsScript.muteToggle == (false) && PlayerPrefs.GetInt("mute") == 0)
				{
					menuOptionsScript.muteToggle = (true);
					PlayerPrefs.SetInt("mute", 1);
					muteButtonText = "Unmute Music";
				}
				else if(menuOptionsScript.muteToggle == (true) && PlayerPrefs.GetInt("mute") == 1)
				{
					menuOptionsScript.muteToggle = (false);
					PlayerPrefs.SetInt("mute", 0);
					muteButtonText = "Mute Music";
				}
			
			if(GUI.Button(new Rect(Screen.width/2 - btnWidth/2, Screen.height/2 + 20, btnWidth, 30), "Back"))
				guiMode ="Paused";
			// Escape on the options menu returns to pause rather than closing it, so the player
			// always goes back through the pause menu to resume.
			if(Input.GetButton("Escape"))
				guiMode ="Paused";
		}
	}

	//===LZ Activation===

	/* Called when a LZ is activated; keeps track of our score, how many LZs are done, and when we are done.
	 */ 
	public virtual void LZActivated ()
	{
		// Each landing zone is worth a flat 500 points, so a level with 3 zones scores 1500 before
		// any time bonus.
		levelScore = levelScore + 500;
		scoreText.text = "score - " + (levelScore);
		numActivated++;
		
		// Uses equality, so each zone must call LZActivated only once; if totalLZ is 0 or
		// numActivated passes it, Win is never reached.
		if(numActivated == totalLZ)
		{
			Win();
			
		}
	}

	public virtual void Win ()
	{
		if(PlayerPrefs.GetInt ("inTimedCargo") == 1)
		{
			PlayerPrefs.SetInt("scoreIsNotZeroTimedCargo", 1);
			Debug.Log ("Won in Timed Cargo!");
			print("You won!");
			audio.clip = winClip;
			audio.Play();
			
			// The saved level is the build index of the next scene, so continuing resumes after
			// this level; this relies on levels being ordered consecutively in the build settings.
			PlayerPrefs.SetInt("playerLevelTimedCargo", Application.loadedLevel + 1);
			
			if (PlayerPrefs.HasKey("playerTotalScoreTimedCargo"))
			{
				// Timed mode adds ten points per unit left on menuOptionsScript.levelTimer,
				// truncated to int, e.g. 1500 level points with 12.7 left gives 1500 + 127 = 1627
				// added to the total.
				PlayerPrefs.SetInt("playerTotalScoreTimedCargo", (int)(PlayerPrefs.GetInt("playerTotalScoreTimedCargo") + levelScore + menuOptionsScript.levelTimer*10));
			}
			else
			{
				PlayerPrefs.SetInt("playerTotalScoreTimedCargo", (int)(levelScore + menuOptionsScript.levelTimer*10));
			}
		
			// Save is called before the total score is read back for display, so the shown total
			// is the value just written.
			PlayerPrefs.Save();
		
			totalScoreText.text = "total score - " + (PlayerPrefs.GetInt("playerTotalScoreTimedCargo"));
			totalScoreText.guiText.enabled = (true);
			
			// Time stops only after the win clip starts, and the audio still plays while the game
			// is frozen at timeScale 0.
			Time.timeScale = 0;
			guiMode = "Win";
		}
		else if(PlayerPrefs.GetInt ("inImpossibleCargo") == 1)
		{
			PlayerPrefs.SetInt("scoreIsNotZeroImpossibleCargo", 1);
			Debug.Log ("Won in Impossible Cargo!");
			print("You won!");
			audio.clip = winClip;
			audio.Play();
			
			PlayerPrefs.SetInt("playerLevelImpossibleCargo", Application.loadedLevel + 1);
			
			if (PlayerPrefs.HasKey("playerTotalScoreImpossibleCargo"))
			{
				PlayerPrefs.SetInt("playerTotalScoreImpossibleCargo", PlayerPrefs.GetInt("playerTotalScoreImpossibleCargo") + levelScore);
			}
			else
			{
				PlayerPrefs.SetInt("playerTotalScoreImpossibleCargo", levelScore);
			}
			PlayerPrefs.Save();
			totalScoreText.text = "total score - " + (PlayerPrefs.GetInt("playerTotalScoreImpossibleCargo"));

			totalScoreText.guiText.enabled = (true);

			
			Time.timeScale = 0;
			guiMode = "Win";
		}
		else
		{
			print("You won!");
			audio.clip = winClip;
			audio.Play();

			PlayerPrefs.SetInt("playerLevelCargo", Application.loadedLevel + 1);

			if (PlayerPrefs.HasKey("playerTotalScoreCargo"))
			{
				PlayerPrefs.SetInt("playerTotalScoreCargo", PlayerPrefs.GetInt("playerTotalScoreCargo") + levelScore);
			}
			else
			{
				PlayerPrefs.SetInt("playerTotalScoreCargo", levelScore);
			}

			PlayerPrefs.Save();

			totalScoreText.text = "total score - " + (PlayerPrefs.GetInt("playerTotalScoreCargo"));
			totalScoreText.guiText.enabled = (true);
			
			Time.timeScale = 0;
			guiMode = "Win";
		}
		
	}
	public virtual System.Collections.IEnumerator Lose ()
	{
		print ("before yield");
		// WaitForSeconds uses scaled time, so this two-second delay never ends if timeScale is 0
		// when the coroutine starts. timeScale is set back to 1 afterwards so the lose menu's
		// buttons and scene loads behave normally.
		yield return new WaitForSeconds(2);
		audio.clip = loseClip;
		audio.Play();
		print ("after yield");
		Time.timeScale = 1;
		
		if(PlayerPrefs.GetInt ("inImpossibleCargo") == 1)
		{
			guiMode = "LoseImpossible";
			// A loss in impossible mode erases the saved level, so progress in that mode does not
			// survive a death.
			PlayerPrefs.DeleteKey("playerLevelImpossibleCargo");
		}
		else
			guiMode = "Lose";
	}

	/* LoseCaller makes sure that the Lose coroutine is started again each time the lander dies instead of just once overall.
	 */
	public virtual void LoseCaller ()
	{
		// Each call starts a separate Lose coroutine, so a lander that dies twice within two
		// seconds runs the lose sequence twice.
		StartCoroutine(Lose());
	}

	/* OutOfTime is called when the menu options report that the level time has run out.
	 * This sets our outOfTime boolean to false for our next level, and calls shipScript.Explode().
	 */
	public virtual void OutOfTime ()
	{
		// The flag is cleared before Explode so that Update, which checks it every frame, triggers
		// the explosion only once.
		menuOptionsScript.outOfTime = (false);
		shipScript.Explode();
	}

	/* LoseCallerImpossible makes sure that the Lose coroutine is started again each time the lander dies instead of just once overall.
	 */
	public virtual void LoseCallerImpossible ()
	{
		StartCoroutine(LoseImpossible());
	}

	public virtual System.Collections.IEnumerator LoseImpossible ()
	{
		print ("before yield");
		yield return new WaitForSeconds(2);
		audio.clip = loseClip;
		audio.Play();
		print ("after yield");
		Time.timeScale = 1;
		guiMode = "LoseImpossible";
	}

	/* Sets the width of the meters from the given fuel or adrenaline percentage.
	 */
	public virtual void UpdateFuelMeter (float newFuelAmount)
	{
		// Maps a 0–100 percentage onto the width captured in Start, e.g. a 200 px meter at 35%
		// becomes 200 * 0.35 = 70 px. Values outside 0–100 are not clamped, so 120% draws wider
		// than the starting width.
		float sizeVar = fuelMeterStartingWidth*(newFuelAmount*0.01f);
		// pixelInset is returned by value, so copy it, change the width and assign it back
		Rect temp = fuelMeter.pixelInset;
		temp.width = sizeVar;
		fuelMeter.pixelInset = temp;
	}

	public virtual void UpdateAdrenalineMeter (float newAdrenalineAmount)
	{
		// Same mapping as the fuel meter, scaled from the adrenaline meter's width captured in
		// Start; with a 150 px start, 50% gives 75 px.
		float sizeVar = adrenalineMeterStartingWidth*(newAdrenalineAmount*0.01f);
		// pixelInset is returned by value, so copy it, change the width and assign it back
		Rect temp = adrenalineMeter.pixelInset;
		temp.width = sizeVar;
		adrenalineMeter.pixelInset = temp;
	}
}
