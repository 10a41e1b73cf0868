/*
 * Keeps one options object alive across scene loads, applies the mute and on-screen-control
 * settings every frame, and runs a countdown for the timed modes. Awake marks the object to
 * survive loads and destroys a newcomer when an older copy exists, telling them apart by
 * myLifeTime, which Start raises to 1. Update sets the volume of the MenuDJ and DJ tagged objects,
 * stores mode completion in PlayerPrefs when the last scene of a mode is loaded, and counts
 * levelTimer down. OnLevelWasLoaded resets levelTimer to the seconds listed for each build index.
 */
using System;
using UnityEngine;
[Serializable]
public class MenuOptions : MonoBehaviour
{
    /// <summary>
    /// When true, Update sets both music sources to volume 0 every frame; when false, to volume 1.
    /// </summary>
    public bool muteToggle;
    /// <summary>
    /// Read by OnGUI to show or hide the eight on-screen touch controls.
    /// </summary>
    public bool androidToggle;
    public MenuDJ menuDJscript;
    public DJ djScript;
    public GameObject menuDJ;
    public GameObject dj;
    public bool upClicked;
    public bool downClicked;
    public bool leftClicked;
    public bool rightClicked;
    public bool activateClicked;
    public bool gravityClicked;
    public bool gravity = true;
    public bool zoomInClicked;
    public bool zoomOutClicked;
    public int btnWidthLoc;
    /// <summary>
    /// Age marker Awake uses to tell the surviving instance from a new duplicate; Start raises it
    /// by one.
    /// </summary>
    public int myLifeTime;
    public string guiMode = "Menu";
    public GUISkin myGUI;
    public int btnWidth = 225;
    public bool fps;
    public bool classicFinished;
    public bool cargoFinished;
    /// <summary>
    /// Seconds left in a timed mode; reset on every scene load and clamped at 0 by Update.
    /// </summary>
    public float levelTimer = 300f;
    public GUIText levelTimerText;
    /// <summary>
    /// This class only ever sets it to true, once levelTimer reaches exactly 0.
    /// </summary>
    public bool outOfTime;
    public virtual void Awake()
    {
        // Because the object outlives scene loads, going back to the scene that holds it creates a
        // second copy, which the check below removes.
        UnityEngine.Object.DontDestroyOnLoad(transform.gameObject);
        // A copy arriving with a reloaded scene still has its serialized myLifeTime in Awake,
        // while the survivor has had it raised in Start, so only the newcomer finds an older
        // instance and destroys itself; comparing against itself never matches. Every object
        // tagged MenuOptions must carry this component, or the cast gives null and the field
        // access throws.
        GameObject[] objects = GameObject.FindGameObjectsWithTag("MenuOptions");
        if(objects.Length > 1)
        {
            foreach(var oldMenuOptions in objects)
            {
                if(((oldMenuOptions.GetComponent(typeof(MenuOptions))) as MenuOptions).myLifeTime > myLifeTime)
                {
                    UnityEngine.Object.Destroy(gameObject);
                }
            }
        }
    }
    public virtual void Start()
    {
        myLifeTime = myLifeTime + 1;
        // GetInt returns 0 for a missing key, so these writes store 0 and create the key on first
        // run; a stored 1 is rewritten unchanged and any other value is left as it is.
        if(PlayerPrefs.GetInt("classicMode") == 0)
        {
            PlayerPrefs.SetInt("classicMode",0);
        }
        else
        {
            if(PlayerPrefs.GetInt("classicMode") == 1)
            {
                PlayerPrefs.SetInt("classicMode",1);
            }
        }
        if(PlayerPrefs.GetInt("cargoMode") == 0)
        {
            PlayerPrefs.SetInt("cargoMode",0);
        }
        else
        {
            if(PlayerPrefs.GetInt("cargoMode") == 1)
            {
                PlayerPrefs.SetInt("cargoMode",1);
            }
        }
        // Requires levelTimerText to be assigned; the timer text starts hidden.
        levelTimerText.enabled = false;
    }
    public virtual void OnGUI()
    {
        // OnGUI can run several times per frame, so these lookups repeat on each GUI event;
        // GameObject.Find returns null for an absent name, so all eight objects must exist in
        // every scene this object reaches.
        GUI.skin = myGUI;
        if(androidToggle == true)
        {
            GameObject.Find("JoyUp").guiTexture.enabled = true;
            GameObject.Find("JoyDown").guiTexture.enabled = true;
            GameObject.Find("JoyLeft").guiTexture.enabled = true;
            GameObject.Find("JoyRight").guiTexture.enabled = true;
            GameObject.Find("Gravity").guiTexture.enabled = true;
            GameObject.Find("Activate").guiTexture.enabled = true;
            GameObject.Find("ZoomIn").guiTexture.enabled = true;
            GameObject.Find("ZoomOut").guiTexture.enabled = true;
        }
        else
        {
            if(!androidToggle)
            {
                GameObject.Find("JoyUp").guiTexture.enabled = false;
                GameObject.Find("JoyDown").guiTexture.enabled = false;
                GameObject.Find("JoyLeft").guiTexture.enabled = false;
                GameObject.Find("JoyRight").guiTexture.enabled = false;
                GameObject.Find("Gravity").guiTexture.enabled = false;
                GameObject.Find("Activate").guiTexture.enabled = false;
                GameObject.Find("ZoomIn").guiTexture.enabled = false;
                GameObject.Find("ZoomOut").guiTexture.enabled = false;
            }
        }
    }
    public virtual void Update()
    {
        // Because this object persists across scenes, looking the music objects up each frame
        // finds whichever tagged objects the current scene holds; each must carry the matching
        // MenuDJ or DJ component.
        if(!(muteToggle))
        {
            if(GameObject.FindWithTag("MenuDJ") != null)
            {
                menuDJscript = (GameObject.FindWithTag("MenuDJ").GetComponent(typeof(MenuDJ))) as MenuDJ;
                menuDJscript.audio.volume = 1;
            }
            if(GameObject.FindWithTag("DJ") != null)
            {
                djScript = (GameObject.FindWithTag("DJ").GetComponent(typeof(DJ))) as DJ;
                djScript.audio.volume = 1;
            }
        }
        if(muteToggle == true)
        {
            if(GameObject.FindWithTag("MenuDJ") != null)
            {
                menuDJscript = (GameObject.FindWithTag("MenuDJ").GetComponent(typeof(MenuDJ))) as MenuDJ;
                menuDJscript.audio.volume = 0;
            }
            if(GameObject.FindWithTag("DJ") != null)
            {
                djScript = (GameObject.FindWithTag("DJ").GetComponent(typeof(DJ))) as DJ;
                djScript.audio.volume = 0;
            }
        }
        // Loading the scene named Classic Mode 31 leaves classicMode at 1 whether it was 0 or 1;
        // other stored values stay as they are.
        if(Application.loadedLevelName == "Classic Mode 31")
        {
            if(PlayerPrefs.GetInt("classicMode") == 1)
            {
                PlayerPrefs.SetInt("classicMode",1);
            }
            else
            {
                if(PlayerPrefs.GetInt("classicMode") == 0)
                {
                    PlayerPrefs.SetInt("classicMode",1);
                }
            }
        }
        // Same rule for cargoMode when the scene Cargo Mode 61 is loaded.
        if(Application.loadedLevelName == "Cargo Mode 61")
        {
            if(PlayerPrefs.GetInt("cargoMode") == 1)
            {
                PlayerPrefs.SetInt("cargoMode",1);
            }
            else
            {
                if(PlayerPrefs.GetInt("cargoMode") == 0)
                {
                    PlayerPrefs.SetInt("cargoMode",1);
                }
            }
        }
        // Counts down only outside build index 0 and while a timed mode flag is 1; if
        // inTimedClassic and inTimedCargo are both 1, both blocks run and the timer drops twice
        // per frame.
        if(Application.loadedLevel != 0 && PlayerPrefs.GetInt("inTimedClassic") == 1)
        {
            levelTimer -= Time.deltaTime;
            if(!(levelTimer <= 0))
            {
                // F0 rounds to whole seconds, so 29.6 shows as "Timer: 30".
                levelTimerText.text = "Timer: " + levelTimer.ToString("F0");
            }
            else
            {
                // Example: 0.01 left and a 0.02 second frame gives -0.01, which is clamped to 0;
                // the text is not updated that frame, so it keeps its last value, and the exact 0
                // lets the check below set outOfTime.
                levelTimer = 0;
            }
            if(levelTimer == 0)
            {
                outOfTime = true;
            }
        }
        if(Application.loadedLevel != 0 && PlayerPrefs.GetInt("inTimedCargo") == 1)
        {
            // Same countdown for timed cargo play.
            levelTimer -= Time.deltaTime;
            if(!(levelTimer <= 0))
            {
                levelTimerText.text = "Timer: " + levelTimer.ToString("F0");
            }
            else
            {
                levelTimer = 0;
            }
            if(levelTimer == 0)
            {
                outOfTime = true;
            }
        }
    }
    public virtual void OnLevelWasLoaded(int level)
    {
        // Every load starts at 300 seconds, which any scene without an entry below keeps, for
        // example build index 31, or any scene when neither timed flag is set.
        levelTimer = 300;
        // Timed classic entries cover build indices 2 to 30; for example index 15 gives 180
        // seconds and index 7 gives 60.
        if(PlayerPrefs.GetInt("inTimedClassic") == 1)
        {
            if(level == 2)
            {
                levelTimer = 30;
            }
            if(level == 3)
            {
                levelTimer = 30;
            }
            if(level == 4)
            {
                levelTimer = 30;
            }
            if(level == 5)
            {
                levelTimer = 30;
            }
            if(level == 6)
            {
                levelTimer = 30;
            }
            if(level == 7)
            {
                levelTimer = 60;
            }
            if(level == 8)
            {
                levelTimer = 90;
            }
            if(level == 9)
            {
                levelTimer = 90;
            }
            if(level == 10)
            {
                levelTimer = 90;
            }
            if(level == 11)
            {
                levelTimer = 90;
            }
            if(level == 12)
            {
                levelTimer = 90;
            }
            if(level == 13)
            {
                levelTimer = 120;
            }
            if(level == 14)
            {
                levelTimer = 120;
            }
            if(level == 15)
            {
                levelTimer = 180;
            }
            if(level == 16)
            {
                levelTimer = 90;
            }
            if(level == 17)
            {
                levelTimer = 120;
            }
            if(level == 18)
            {
                levelTimer = 90;
            }
            if(level == 19)
            {
                levelTimer = 90;
            }
            if(level == 20)
            {
                levelTimer = 90;
            }
            if(level == 21)
            {
                levelTimer = 60;
            }
            if(level == 22)
            {
                levelTimer = 90;
            }
            if(level == 23)
            {
                levelTimer = 90;
            }
            if(level == 24)
            {
                levelTimer = 90;
            }
            if(level == 25)
            {
                levelTimer = 120;
            }
            if(level == 26)
            {
                levelTimer = 180;
            }
            if(level == 27)
            {
                levelTimer = 180;
            }
            if(level == 28)
            {
                levelTimer = 300;
            }
            if(level == 29)
            {
                levelTimer = 240;
            }
            if(level == 30)
            {
                levelTimer = 300;
            }
            if(level == 30)
            {
                levelTimer = 300;
            }
        }
        // Timed cargo entries cover build indices 33 to 62; the two ranges do not overlap, so with
        // both flags set only the entry for the loaded index applies, for example 390 seconds at
        // index 58.
        if(PlayerPrefs.GetInt("inTimedCargo") == 1)
        {
            if(level == 33)
            {
                levelTimer = 30;
            }
            if(level == 34)
            {
                levelTimer = 60;
            }
            if(level == 35)
            {
                levelTimer = 60;
            }
            if(level == 36)
            {
                levelTimer = 90;
            }
            if(level == 37)
            {
                levelTimer = 180;
            }
            if(level == 38)
            {
                levelTimer = 180;
            }
            if(level == 39)
            {
                levelTimer = 210;
            }
            if(level == 40)
            {
                levelTimer = 210;
            }
            if(level == 41)
            {
                levelTimer = 150;
            }
            if(level == 42)
            {
                levelTimer = 30;
            }
            if(level == 43)
            {
                levelTimer = 90;
            }
            if(level == 44)
            {
                levelTimer = 90;
            }
            if(level == 45)
            {
                levelTimer = 120;
            }
            if(level == 46)
            {
                levelTimer = 90;
            }
            if(level == 47)
            {
                levelTimer = 90;
            }
            if(level == 48)
            {
                levelTimer = 60;
            }
            if(level == 49)
            {
                levelTimer = 180;
            }
            if(level == 50)
            {
                levelTimer = 120;
            }
            if(level == 51)
            {
                levelTimer = 180;
            }
            if(level == 52)
            {
                levelTimer = 120;
            }
            if(level == 53)
            {
                levelTimer = 180;
            }
            if(level == 54)
            {
                levelTimer = 270;
            }
            if(level == 55)
            {
                levelTimer = 180;
            }
            if(level == 56)
            {
                levelTimer = 180;
            }
            if(level == 57)
            {
                levelTimer = 240;
            }
            if(level == 58)
            {
                levelTimer = 390;
            }
            if(level == 59)
            {
                levelTimer = 300;
            }
            if(level == 60)
            {
                levelTimer = 330;
            }
            if(level == 61)
            {
                levelTimer = 300;
            }
            if(level == 62)
            {
                levelTimer = 300;
            }
        }
    }
}
