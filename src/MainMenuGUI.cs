/*
 * Draws the main menu with Unity's immediate-mode GUI and sends the player into the classic or
 * cargo game, each in normal, timed and impossible variants. A single string, guiMode, picks which
 * screen OnGUI draws, and buttons change it so the next GUI pass draws the new screen. Start runs
 * first: it copies the mute and FPS choices from PlayerPrefs into the shared MenuOptions component
 * and clears the timed and impossible flags. Progress, scores, unlocks and preferences all live in
 * PlayerPrefs keys that the menu reads on every pass, so renaming a key here changes which saved
 * data is used.
 */
using UnityEngine;



/// <summary>
/// ExecuteInEditMode makes Start and OnGUI also run in the editor outside play mode, so the
/// PlayerPrefs writes and the tag lookup in Start happen there too.
/// </summary>
[ExecuteInEditMode]
public class MainMenuGUI: MonoBehaviour 
{
	/// <summary>
	/// Screen selector read by OnGUI: Menu, Credits, Options, areYouSurePrefs, or one of the six
	/// game-mode screens. Any other value draws no buttons, and only the score labels are
	/// refreshed.
	/// </summary>
	public string guiMode = "Menu";
	public  GameObject menuOptions;
	public GUIText cargoLander;
	public GUIText cargoLanderTimed;
	public GUIText cargoLanderImpossible;
	public GUIText classicLander;
	public GUIText classicLanderTimed;
	public GUIText classicLanderImpossible;
	public GUIText cargoLanderTotalScore;
	public GUIText classicLanderTotalScore;
	public GUIText cargoLanderTimedTotalScore;
	public GUIText classicLanderTimedTotalScore;
	public GUIText cargoLanderTimedCurentTotalScore;
	public GUIText classicLanderTimedCurentTotalScore;
	public GUIText classicLanderImpossibleTotalScore;
	public GUIText classicLanderImpossibleCurentTotalScore;
	public GUIText cargoLanderImpossibleTotalScore;
	public GUIText cargoLanderImpossibleCurentTotalScore;
	public GUIText credits;
	public GUIText title;
	public GUIText activate;
	public GUIText sgn;
	public GUIText zoom;
	public GUISkin myGUI;
	public GUISkin myGUICredits;
	public GUISkin myGUICreditsSmall;
	
	/// <summary>
	/// Width in pixels of the main-column buttons. Every x position is derived from half of it
	/// using integer division, so 225 gives 112.
	/// </summary>
	public int btnWidth = 225;
	/// <summary>
	/// Start overwrites whatever is assigned here with the MenuOptions component it finds by tag.
	/// That component holds the shared mute and fps flags and the level timer text.
	/// </summary>
	public MenuOptions menuOptionsScript;
	
	/// <summary>
	/// Labels for the two Options buttons. They must stay in step with the mute and fps prefs, and
	/// Start and the Options screen keep them aligned.
	/// </summary>
	public string muteButtonText = "Mute Music";
	public string fpsButtonText = "Show FPS";

	public void Start ()
	{
		 // Needs an object tagged MenuOptions that carries a MenuOptions component in the scene.
		 // Every later use of menuOptionsScript depends on this lookup.
		 menuOptionsScript = (MenuOptions)GameObject.FindWithTag("MenuOptions").GetComponent(typeof(MenuOptions));
	  
	  // A missing key reads as 0, so a first run takes this branch, and the write stores 0 and
	  // creates the key. Values other than 0 or 1 match neither branch and leave the field
	  // defaults in place.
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
	  
	  // Same scheme for the FPS display: 0 or a missing key means hidden, and 1 means shown.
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
	  
		// Reaching the menu always clears all four mode flags, so a game left from a timed or
		// impossible run is no longer marked as one. The New Game and Continue buttons set the
		// matching flag again.
		PlayerPrefs.SetInt("inTimedClassic", 0);
		PlayerPrefs.SetInt("inTimedCargo", 0);
		PlayerPrefs.SetInt("inImpossibleCargo", 0);
		PlayerPrefs.SetInt("inImpossibleClassic", 0);
		Debug.Log("Not in Timed or Impossible!");
		
		// The level timer stays hidden on the menu. Only the timed screens' New Game and Continue
		// buttons turn it back on.
		menuOptionsScript.levelTimerText.enabled = false;
	}
	 //GUI for classic/cargo lander display text for PlayerPrefs
	public void OnGUI ()
	{
		// The score labels are refreshed on every GUI pass, whatever the screen. Whether they show
		// depends on the enabled flags that the timed and impossible screens set. Keys that were
		// never written read as 0.
		classicLanderTimedTotalScore.text = "Last Total Score: " + PlayerPrefs.GetInt("playerTotalScorePrevious");
		classicLanderTimedCurentTotalScore.text = "Curent Total Score:" + PlayerPrefs.GetInt("playerTotalScoreTimed"); 
		 
		cargoLanderTimedTotalScore.text = "Last Total Score: " + PlayerPrefs.GetInt("playerTotalScorePreviousCargo");
		cargoLanderTimedCurentTotalScore.text =  "Curent Total Score:" + PlayerPrefs.GetInt("playerTotalScoreTimedCargo");
		
		classicLanderImpossibleTotalScore.text = "Last Total Score: " + PlayerPrefs.GetInt("playerTotalScorePreviousImpossible");
		classicLanderImpossibleCurentTotalScore.text = "Curent Total Score:" + PlayerPrefs.GetInt("playerTotalScoreImpossible"); 
		 
		cargoLanderImpossibleTotalScore.text = "Last Total Score: " + PlayerPrefs.GetInt("playerTotalScorePreviousImpossibleCargo");
		cargoLanderImpossibleCurentTotalScore.text =  "Curent Total Score:" + PlayerPrefs.GetInt("playerTotalScoreImpossibleCargo"); 
		GUI.skin = myGUI;
		// The mode checks below are separate ifs, not an else chain. So when a click changes
		// guiMode, the new screen's block also runs in the same OnGUI call.
		if(guiMode =="Menu"){
			GUI.skin = myGUI;
			// Shows the title texts and hides the credits text, undoing what the Credits screen
			// changed.
			title.enabled = true;
			activate.enabled = true;
			sgn.enabled = true;
			zoom.enabled=true;
			credits.enabled = false;
		// Buttons sit in three columns. With btnWidth 225 and a screen 1024 wide, the centre
		// column starts at 512 - 112 = 400, the right one at 512 - (112 - 240) = 640 and the left
		// one at 512 - (112 + 240) = 160. This leaves 15 pixels between columns.
		if( GUI.Button(new Rect(Screen.width/2 - btnWidth/2,Screen.height/2 - 60,btnWidth,30), "Classic Lander")){
					guiMode = "ClassicLander";
						}
		if (GUI.Button(new Rect(Screen.width/2-btnWidth/2,Screen.height/2-20,btnWidth,30),"Cargo Lander")){
					guiMode = "CargoLander";
						}
		
		// Timed and impossible screens open only when the unlock key for that game type is 1.
		// Otherwise a Locked button is drawn in the same spot, and clicking it does nothing. A
		// missing key counts as locked.
		if (PlayerPrefs.GetInt("classicMode") == 1)
		{
			if (GUI.Button(new Rect(Screen.width/2-(btnWidth/2-240),Screen.height/2-60,btnWidth,30),"Classic Timed"))
			{
				guiMode = "ClassicLanderTimed";
			}
		}//show classic timed button when classicMode == 1 and show locked button else
		else if(GUI.Button(new Rect(Screen.width/2-(btnWidth/2-240),Screen.height/2-60,btnWidth,30),"Locked"))
		{}						
						
		if (PlayerPrefs.GetInt("cargoMode") == 1)
		{
			 if (GUI.Button(new Rect(Screen.width/2-(btnWidth/2-240),Screen.height/2-20,btnWidth,30),"Cargo Timed"))
			{
				guiMode = "CargoLanderTimed";
			}
		}//show cargo timed button when cargoMode == 1 and show locked button else
		else if (GUI.Button(new Rect(Screen.width/2-(btnWidth/2-240),Screen.height/2-20,btnWidth,30),"Locked"))
		{}
			
						
		if (PlayerPrefs.GetInt("classicMode") == 1)
		{
			if (GUI.Button(new Rect(Screen.width/2-(btnWidth/2+240),Screen.height/2-60,btnWidth,30),"Classic Impossible"))
			{
				guiMode = "ClassicLanderImpossible";
			}
		}//show classic impossible button when classicMode == 1 and show locked button else
		else if(GUI.Button(new Rect(Screen.width/2-(btnWidth/2+240),Screen.height/2-60,btnWidth,30),"Locked"))
		{}						
						
		if (PlayerPrefs.GetInt("cargoMode") == 1)
		{
			 if (GUI.Button(new Rect(Screen.width/2-(btnWidth/2+240),Screen.height/2-20,btnWidth,30),"Cargo Impossible"))
			{
				guiMode = "CargoLanderImpossible";
			}
		}//show cargo impossible button when cargoMode == 1 and show locked button else
		else if (GUI.Button(new Rect(Screen.width/2-(btnWidth/2+240),Screen.height/2-20,btnWidth,30),"Locked"))
		{}
		
	  	// Application.Quit has no effect in the editor, so this button only closes a built player.
	  	if(GUI.Button (new Rect(Screen.width/2 - btnWidth/2, Screen.height/2 + 100,btnWidth, 30), "Exit Game"))
	  	{
		  print("quitting game ToT");
		  	Application.Quit();
	  	}    
						if(GUI.Button (new Rect(Screen.width/2 - btnWidth/2, Screen.height/2 + 20,btnWidth,30), "Options"))
	  	{
		  	
					 	guiMode = "Options";
	  	}
					if(GUI.Button (new Rect(Screen.width/2 - btnWidth/2, Screen.height/2 + 60,btnWidth,30), "Credits"))
	  	{
					 	guiMode = "Credits";
	  	}
		} 
						// Credits swaps to the credits skin and hides the title texts. Both ways
						// out, Back and Escape, set guiMode to Menu, and the Menu block re-enables
						// the title texts.
						if(guiMode == "Credits")
		{
		GUI.skin = myGUICredits;
		title.enabled = false;
		activate.enabled = false;
		sgn.enabled = false;
		zoom.enabled = false;
		credits.enabled = true;
								
		GUI.Box(new Rect(Screen.width/2 - btnWidth/2 - 165, Screen.height/2 - 240, 550, 30),"Programmer: Alex Moreno");
		GUI.Box(new Rect(Screen.width/2 - btnWidth/2 - 165, Screen.height/2 - 200, 550, 30),"3D Artist: Sam Rivera");
		GUI.Box(new Rect(Screen.width/2 - btnWidth/2 - 165, Screen.height/2 - 160, 550, 30),"Level Designer: Alex Moreno");
		GUI.Box(new Rect(Screen.width/2 - btnWidth/2 - 165, Screen.height/2 - 120, 550, 30),"Lead 2D Artist: Sam Rivera");
		GUI.Box(new Rect(Screen.width/2 - btnWidth/2 - 165, Screen.height/2 - 80, 550, 30),"Assistent 2D Artist: Alex Moreno");
		// One tall box holds the whole music list, with one entry per line separated by newlines.
		GUI.Box(new Rect(Screen.width/2 - btnWidth/2 - 165, Screen.height/2 - 40, 550, 260),"Atlantean Twilight: Kevin MacLeod (incompetech.com)\n Awaiting Return: Kevin MacLeod (incompetech.com)\n Eternal Hope: Kevin MacLeod (incompetech.com)\n Lightless Dawn: Kevin MacLeod (incompetech.com)\n Private Reflection: Kevin MacLeod (incompetech.com)\nSad Trio: Kevin MacLeod (incompetech.com)\n Soporific: Kevin MacLeod (incompetech.com)\n Sovereign Quarter: Kevin MacLeod (incompetech.com)\n Symbiosis: Kevin MacLeod (incompetech.com)\n Time Passes: Kevin MacLeod (incompetech.com)\n Wounded: Kevin MacLeod (incompetech.com)");
		
		
			if(GUI.Button(new Rect(Screen.width/2 - btnWidth/2 , Screen.height/2 + 220,btnWidth,30), "Back"))
			{
		    print("quitting to menu ToT");
						credits.enabled = false;
			 			guiMode = "Menu";
			}
		if(Input.GetKeyDown("escape"))
		{
					print("quitting to menu ToT");
					credits.enabled = false;							
					guiMode = "Menu";
		}
		}
		// Plain classic game: the heading text is enabled on entry, and only the Back button
		// disables it.
		if (guiMode == "ClassicLander")
		{
						classicLander.enabled = true;
			if(GUI.Button (new Rect(Screen.width/2 - btnWidth/2,Screen.height/2 - 60,btnWidth,30), "New Game"))
	  	{
			// Old progress and score are deleted, and then the stored level is set back to 1.
			PlayerPrefs.DeleteKey("playerLevel");
			PlayerPrefs.DeleteKey("playerTotalScore");
			PlayerPrefs.SetInt("playerLevel",1);
			// Time.timeScale is put back to 1 before loading, so the new level runs at normal
			// speed even if the value was changed earlier.
			Time.timeScale = 1;
			Application.LoadLevel(2);
			print("Starting new game :)");
	  	}   if(PlayerPrefs.HasKey("playerLevel"))
				{
					// Continue is drawn only once a saved level exists. The stored number is
					// passed straight to LoadLevel as a scene build index.
					if (GUI.Button(new Rect(Screen.width/2-btnWidth/2,Screen.height/2-20,btnWidth,30),"Continue Game"))
					{
	  Application.LoadLevel(PlayerPrefs.GetInt("playerLevel"));					
			print("Continue game :*");
					}
				}  
							if(GUI.Button (new Rect(Screen.width/2 - btnWidth/2, Screen.height/2 + 20,btnWidth,30), "Back"))
							{
		  print("quitting to menu ToT");
			classicLander.enabled = false;					
			guiMode = "Menu";
							}
		}		
		if (guiMode == "CargoLander")
		{
						cargoLander.enabled = true;
			if(GUI.Button (new Rect(Screen.width/2 - btnWidth/2,Screen.height/2 - 60,btnWidth,30), "New Game"))
	  	{
			// Cargo keeps its own level and score keys and also clears LoadingTip. Its first scene
			// is build index 33 rather than 2.
			PlayerPrefs.DeleteKey("playerLevelCargo");
			PlayerPrefs.DeleteKey("playerTotalScoreCargo");
			PlayerPrefs.DeleteKey("LoadingTip");
			PlayerPrefs.SetInt("playerLevelCargo",1);
			Time.timeScale = 1;
			Application.LoadLevel(33);
			 
			print("Starting new game :)");
	  	  } if (PlayerPrefs.HasKey("playerLevelCargo"))
					{
						if (GUI.Button(new Rect(Screen.width/2-btnWidth/2,Screen.height/2-20,btnWidth,30),"Continue Game"))
					{
		  
		  Application.LoadLevel(PlayerPrefs.GetInt("playerLevelCargo"));
					
			print("Continue game :*");
					}
				}
				   if(GUI.Button(new Rect(Screen.width/2 - btnWidth/2, Screen.height/2 + 20,btnWidth,30), "Back"))
				   {
		  print("quitting to menu ToT");
			cargoLander.enabled = false;
						guiMode = "Menu";
				   }
		}
		// Timed classic also shows the last and current total score labels and switches the shared
		// level timer text on and off.
		if (guiMode == "ClassicLanderTimed")
		{
						classicLanderTimed.enabled = true;
						classicLanderTimedTotalScore.enabled = true;
						classicLanderTimedCurentTotalScore.enabled = true;
		if(GUI.Button (new Rect(Screen.width/2 - btnWidth/2,Screen.height/2 - 60,btnWidth,30), "New Game"))
	  	{
				menuOptionsScript.levelTimerText.enabled = true;
				Debug.Log("In Timed!");
		PlayerPrefs.SetInt("inTimedClassic", 1);
			// The level is cleared, and then the score rolls over. When scoreIsNotZeroTimed is 1,
			// the current timed total becomes the last total; otherwise the last total is written
			// back unchanged. For example, a current total of 1500 with the flag at 1 leaves Last
			// at 1500 and, after the delete below, Current at 0. A flag value other than 0 or 1
			// skips both branches.
			PlayerPrefs.DeleteKey("playerLevelTimed");
		//	if playerTotalScore != 0
			if(PlayerPrefs.GetInt("scoreIsNotZeroTimed") == 1)
				PlayerPrefs.SetInt("playerTotalScorePrevious",
					PlayerPrefs.GetInt("playerTotalScoreTimed"));
		//	else playerTotalScore == 0	save the playerTotalScorePrevious instead
			else if(PlayerPrefs.GetInt("scoreIsNotZeroTimed") == 0)
				PlayerPrefs.SetInt("playerTotalScorePrevious",
					PlayerPrefs.GetInt("playerTotalScorePrevious"));
			PlayerPrefs.SetInt("playerLevelTimed",1);
			// The current total is deleted only after it has been copied. The flag is set to 0, so
			// a later New Game keeps Last unless something sets the flag back to 1.
			PlayerPrefs.DeleteKey("playerTotalScoreTimed");
			PlayerPrefs.SetInt("scoreIsNotZeroTimed", 0);
			Time.timeScale = 1;
			Application.LoadLevel(2);
			print("Starting new game :)");
	  	}   if(PlayerPrefs.HasKey("playerLevelTimed"))
				{
					if (GUI.Button(new Rect(Screen.width/2-btnWidth/2,Screen.height/2-20,btnWidth,30),"Continue Game"))
					{
				menuOptionsScript.levelTimerText.enabled = true;
				Debug.Log("In Timed!");
						PlayerPrefs.SetInt("inTimedClassic", 1);
	  Application.LoadLevel(PlayerPrefs.GetInt("playerLevelTimed"));					
			print("Continue game :*");
					}
				}  
							// Back undoes the screen: the timer text goes off, the timed flag goes
							// to 0, and all three labels are hidden.
							if(GUI.Button (new Rect(Screen.width/2 - btnWidth/2, Screen.height/2 + 20,btnWidth,30), "Back"))
					{
					 	menuOptionsScript.levelTimerText.enabled = false;
				Debug.Log("Not in Timed!");
		PlayerPrefs.SetInt("inTimedClassic", 0);
						classicLanderTimedTotalScore.enabled = false;
						classicLanderTimedCurentTotalScore.enabled = false;
						print("quitting to menu ToT");
						classicLanderTimed.enabled = false;					
						guiMode = "Menu";
					}
		}		
		// Same flow as the timed classic screen, using the Cargo-suffixed keys and scene 33.
		if (guiMode == "CargoLanderTimed")
		{
						cargoLanderTimed.enabled = true;
						cargoLanderTimedTotalScore.enabled = true;
						cargoLanderTimedCurentTotalScore.enabled = true;
		if(GUI.Button (new Rect(Screen.width/2 - btnWidth/2,Screen.height/2 - 60,btnWidth,30), "New Game"))
	  	{
				menuOptionsScript.levelTimerText.enabled = true;
				Debug.Log("In Timed Cargo!");
			PlayerPrefs.SetInt("inTimedCargo", 1);
			PlayerPrefs.DeleteKey("playerLevelTimedCargo");
		//	if playerTotalScore != 0
			if(PlayerPrefs.GetInt("scoreIsNotZeroTimedCargo") == 1)
				PlayerPrefs.SetInt("playerTotalScorePreviousCargo",
					PlayerPrefs.GetInt("playerTotalScoreTimedCargo"));
		//	else playerTotalScore == 0	save the playerTotalScorePrevious instead
			else if(PlayerPrefs.GetInt("scoreIsNotZeroTimedCargo") == 0)
				PlayerPrefs.SetInt("playerTotalScorePreviousCargo",
					PlayerPrefs.GetInt("playerTotalScorePreviousCargo"));
			PlayerPrefs.SetInt("playerLevelTimedCargo",1);
			PlayerPrefs.DeleteKey("playerTotalScoreTimedCargo");
			PlayerPrefs.SetInt("scoreIsNotZeroTimedCargo", 0);
			Time.timeScale = 1;
			Application.LoadLevel(33);
			
			print("Starting new game :)");
	  	} if (PlayerPrefs.HasKey("playerLevelTimedCargo"))
					{
						if (GUI.Button(new Rect(Screen.width/2-btnWidth/2,Screen.height/2-20,btnWidth,30),"Continue Game"))
					{
				menuOptionsScript.levelTimerText.enabled = true;
				Debug.Log("In Timed Cargo!");
						PlayerPrefs.SetInt("inTimedCargo", 1);
		  
		  Application.LoadLevel(PlayerPrefs.GetInt("playerLevelTimedCargo"));
					
			print("Continue game :*");
					}
				}
				   if(GUI.Button(new Rect(Screen.width/2 - btnWidth/2, Screen.height/2 + 20,btnWidth,30), "Back"))
						{
		  		 menuOptionsScript.levelTimerText.enabled = false;
				Debug.Log("Not in Timed Cargo!");
		PlayerPrefs.SetInt("inTimedCargo", 0);
						cargoLanderTimedTotalScore.enabled = false;
						cargoLanderTimedCurentTotalScore.enabled = false;
			print("quitting to menu ToT");
			cargoLanderTimed.enabled = false;
						guiMode = "Menu";
						}
		}
		// Impossible screens follow the timed pattern with their own keys and flag, but they never
		// touch the level timer text.
		if (guiMode == "ClassicLanderImpossible")
		{
						classicLanderImpossible.enabled = true;
						classicLanderImpossibleTotalScore.enabled = true;
						classicLanderImpossibleCurentTotalScore.enabled = true;
		if(GUI.Button (new Rect(Screen.width/2 - btnWidth/2,Screen.height/2 - 60,btnWidth,30), "New Game"))
	  	{
				Debug.Log("In Classic Impossible!");
		PlayerPrefs.SetInt("inImpossibleClassic", 1);
			PlayerPrefs.DeleteKey("playerLevelImpossibleClassic");
		//	if playerTotalScore != 0
			if(PlayerPrefs.GetInt("scoreIsNotZeroImpossible") == 1)
				PlayerPrefs.SetInt("playerTotalScorePreviousImpossible",
					PlayerPrefs.GetInt("playerTotalScoreImpossible"));
		//	else playerTotalScore == 0	save the playerTotalScorePrevious instead
			else if(PlayerPrefs.GetInt("scoreIsNotZeroImpossible") == 0)
				PlayerPrefs.SetInt("playerTotalScorePreviousImpossible",
					PlayerPrefs.GetInt("playerTotalScorePreviousImpossible"));
			PlayerPrefs.SetInt("playerLevelImpossibleClassic",1);
			PlayerPrefs.DeleteKey("playerTotalScoreImpossible");
			PlayerPrefs.SetInt("scoreIsNotZeroImpossible", 0);
			Time.timeScale = 1;
			Application.LoadLevel(2);
			print("Starting new game :)");
	  	}   if(PlayerPrefs.HasKey("playerLevelImpossibleClassic"))
				{
					if (GUI.Button(new Rect(Screen.width/2-btnWidth/2,Screen.height/2-20,btnWidth,30),"Continue Game"))
					{
				Debug.Log("In Classic Impossible!");
						PlayerPrefs.SetInt("inImpossibleClassic", 1);
	  Application.LoadLevel(PlayerPrefs.GetInt("playerLevelImpossibleClassic"));					
			print("Continue game :*");
					}
				}  
							if(GUI.Button (new Rect(Screen.width/2 - btnWidth/2, Screen.height/2 + 20,btnWidth,30), "Back"))
					{
					 	
				Debug.Log("Not in Impossible!");
		PlayerPrefs.SetInt("inImpossibleClassic", 0);
						classicLanderImpossibleTotalScore.enabled = false;
						classicLanderImpossibleCurentTotalScore.enabled = false;
						print("quitting to menu ToT");
						classicLanderImpossible.enabled = false;					
						guiMode = "Menu";
					}
		}		
		// Cargo counterpart of the impossible screen, using the Cargo-suffixed keys, the
		// inImpossibleCargo flag and scene 33.
		if (guiMode == "CargoLanderImpossible")
		{
						cargoLanderImpossible.enabled = true;
						cargoLanderImpossibleTotalScore.enabled = true;
						cargoLanderImpossibleCurentTotalScore.enabled = true;
		if(GUI.Button (new Rect(Screen.width/2 - btnWidth/2,Screen.height/2 - 60,btnWidth,30), "New Game"))
	  	{
				
				Debug.Log("In Cargo Impossible!");
			PlayerPrefs.SetInt("inImpossibleCargo", 1);
			PlayerPrefs.DeleteKey("playerLevelImpossibleCargo");
		//	if playerTotalScore != 0
			if(PlayerPrefs.GetInt("scoreIsNotZeroImpossibleCargo") == 1)
				PlayerPrefs.SetInt("playerTotalScorePreviousImpossibleCargo",
					PlayerPrefs.GetInt("playerTotalScoreImpossibleCargo"));
		//	else playerTotalScore == 0	save the playerTotalScorePrevious instead
			else if(PlayerPrefs.GetInt("scoreIsNotZeroImpossibleCargo") == 0)
				PlayerPrefs.SetInt("playerTotalScorePreviousImpossibleCargo",
					PlayerPrefs.GetInt("playerTotalScorePreviousImpossibleCargo"));
			PlayerPrefs.SetInt("playerLevelImpossibleCargo",1);
			PlayerPrefs.DeleteKey("playerTotalScoreImpossibleCargo");
			PlayerPrefs.SetInt("scoreIsNotZeroImpossibleCargo", 0);
			Time.timeScale = 1;
			Application.LoadLevel(33);
			
			print("Starting new game :)");
	  	} if (PlayerPrefs.HasKey("playerLevelImpossibleCargo"))
					{
						if (GUI.Button(new Rect(Screen.width/2-btnWidth/2,Screen.height/2-20,btnWidth,30),"Continue Game"))
					{
				
				Debug.Log("In Cargo Impossible!");
						PlayerPrefs.SetInt("inImpossibleCargo", 1);
		  Application.LoadLevel(PlayerPrefs.GetInt("playerLevelImpossibleCargo"));				
			print("Continue game :*");
					}
				}
				   if(GUI.Button(new Rect(Screen.width/2 - btnWidth/2, Screen.height/2 + 20,btnWidth,30), "Back"))
						{
		  	 
				Debug.Log("Not in Impossible Cargo!");
		PlayerPrefs.SetInt("inImpossibleCargo", 0);
						cargoLanderImpossibleTotalScore.enabled = false;
						cargoLanderImpossibleCurentTotalScore.enabled = false;
			print("quitting to menu ToT");
			cargoLanderImpossible.enabled = false;
						guiMode = "Menu";
						}
		}
		// Options toggles the FPS display and the music mute. Each setting lives in the
		// MenuOptions field, the PlayerPrefs key and the button label, and all three change
		// together.
		if (guiMode == "Options")
		{
		 if(GUI.Button (new Rect(Screen.width/2 - btnWidth/2,Screen.height/2 - 60,btnWidth,30), fpsButtonText))
	  {
	  // A click flips the setting only when the field and the pref agree. If they ever differ, the
	  // click does nothing.
	  if(!menuOptionsScript.fps && PlayerPrefs.GetInt("fps") == 0)
	  {
	  menuOptionsScript.fps = true;
	  PlayerPrefs.SetInt("fps",1);
	  fpsButtonText = "Hide FPS";
	  }
	  else	  if(menuOptionsScript.fps && PlayerPrefs.GetInt("fps") == 1)
	  {
	  menuOptionsScript.fps = false;
	  PlayerPrefs.SetInt("fps",0);
	  fpsButtonText = "Show FPS";
	  }
	  }
								if(GUI.Button (new Rect(Screen.width/2 - btnWidth/2,Screen.height/2 - 20,btnWidth,30), muteButtonText))
	  {
	  // Same agreement check as the FPS toggle, applied to muteToggle and the mute key.
	  if(!menuOptionsScript.muteToggle && PlayerPrefs.GetInt("mute") == 0)
	  {
	  menuOptionsScript.muteToggle = true;
	  PlayerPrefs.SetInt("mute",1);
	  muteButtonText = "Unmute Music";
	  }
	   else	  if(menuOptionsScript.muteToggle && PlayerPrefs.GetInt("mute") == 1)
	  {
	  menuOptionsScript.muteToggle = false;
	  PlayerPrefs.SetInt("mute",0);
	  muteButtonText = "Mute Music";
	  }
	  }
							// Reset goes through a confirmation screen instead of clearing at
							// once.
							if(GUI.Button (new Rect(Screen.width/2 - btnWidth/2, Screen.height/2 + 20,btnWidth,30), "Reset"))
					{																
						 	guiMode = "areYouSurePrefs";
					}
						if(GUI.Button (new Rect(Screen.width/2 - btnWidth/2, Screen.height/2 + 60,btnWidth,30), "Back"))
					{								 	
						guiMode = "Menu";
					}
		}
						if(guiMode == "areYouSurePrefs")
		{
		GUI.skin = myGUICredits;
						// The confirmation screen uses the credits skin and small 70 by 40 buttons
						// offset from the centre column.
						if(GUI.Button (new Rect(Screen.width/2 - (btnWidth/2 - 10), Screen.height/2 + 10,70,40), "Yes"))
						{
			 	// DeleteAll also removes the classicMode and cargoMode unlocks and every saved
			 	// level. Afterwards the timed and impossible buttons read Locked, and no Continue
			 	// button is offered.
			 	PlayerPrefs.DeleteAll();				
			 	// The toggles and their labels follow the cleared keys.
			 	menuOptionsScript.muteToggle = false;
			 	menuOptionsScript.fps = false;
			 	muteButtonText = "Mute Music";
			 	fpsButtonText = "Show FPS";
						 	guiMode = "Menu";
						}
						// No returns to Options without changing anything.
						if(GUI.Button (new Rect(Screen.width/2 - (btnWidth/2 - 150), Screen.height/2 + 10,70,40), "No"))
					{							
						 	guiMode = "Options";
					}
						GUI.Box(new Rect(Screen.width/2 - (btnWidth/2 - 15), Screen.height/2 - 30, btnWidth - 25, 30),"Are you sure?");
						GUI.Box(new Rect(Screen.width/2 - btnWidth/2, Screen.height/2 + 60, btnWidth, 90),"This will clear: \nAll Saves\nAll Score\nAll Preferences");
		}
	}
}
