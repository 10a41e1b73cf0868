/*
 * Runs the in-game HUD and the pause, options, win and lose menus for one level, using the string
 * guiMode as a state machine shared by Update, OnGUI and the outcome methods. Start finds the
 * meters, warning texts, ship controller and MenuOptions component by scene name or tag, then
 * copies the saved mute and fps settings from PlayerPrefs into MenuOptions and the button labels.
 * Each frame, Update copies ship flags into warning texts, counts down boost timers and pauses on
 * a key press, while OnGUI draws the buttons for the current mode. LZActivated, Win, the Lose
 * coroutines and the meter updaters change the score, mode and meters on demand. Pausing and Win
 * set Time.timeScale to 0, and every button or Enter path that resumes play or loads a level sets
 * it back to 1.
 */
using System;
using System.Collections;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class InGameGUIClassic : MonoBehaviour
{
    /// <summary>
    /// Current screen: InGame, Paused, Options, Win, Lose or LoseImpossible. OnGUI draws one button
    /// set for each value except InGame, so any other string shows no menu.
    /// </summary>
    public string guiMode;

    /// <summary>
    /// Raised once per LZActivated call. Win fires only on the call where this equals totalLZ, so a
    /// totalLZ of 0 or less never produces a win here.
    /// </summary>
    public int numActivated;

    public int totalLZ;

    public GameObject ship;

    public PlayerControllerClassic shipScript;

    public AudioClip winClip;

    public AudioClip loseClip;

    public AudioClip expClip;

    public GUISkin myGUI;

    public int btnWidth;

    public GUIText scoreText;

    public GUIText totalScoreText;

    public GUIText fuelText;

    /// <summary>
    /// Grows by 500 per landing-zone activation and is added to the stored total when Win runs.
    /// </summary>
    public int levelScore;

    public GUITexture fuelMeter;

    /// <summary>
    /// Full width captured in Start. Meter widths are this value times a 0 to 100 amount divided by
    /// 100.
    /// </summary>
    public float fuelMeterStartingWidth;

    public GUITexture adrenalineMeter;

    public float adrenalineMeterStartingWidth;

    /// <summary>
    /// Update shows this value as a whole-number percent every frame.
    /// </summary>
    public float newFuelAmount;

    public MenuOptions menuOptionsScript;

    public GameObject menuOptions;

    /// <summary>
    /// Button labels kept in step with the PlayerPrefs mute and fps keys by Start and the Options
    /// buttons.
    /// </summary>
    public string muteButtonText;

    public GUIText fps;

    public string fpsButtonText;

    public GUIText hullIntegrity;

    public GUIText hullIntegrityBoost;

    public GUIText hullIntegrityWeakened;

    public GUIText fuelEfficiencyBoost;

    public GUIText fuelBeingDrained;

    public GUIText fuelBeingFueled;

    public GUIText detected;

    /// <summary>
    /// Seconds left on each boost, counted down by Update while the matching ship flag is set.
    /// </summary>
    public float hullTimer;

    public float fuelTimer;

    public InGameGUIClassic()
    {
        // Defaults used until Start reads PlayerPrefs, which may replace both labels.
        guiMode = "InGame";
        btnWidth = 225;
        muteButtonText = "Mute Music";
        fpsButtonText = "Show FPS";
    }

    public virtual void Start()
    {
        // Every result below is used straight away, so if a named object, child or tag is missing,
        // the next line throws.
        GameObject fuelMeterObject = GameObject.Find("FuelMeter");
        Transform fuelTransform = fuelMeterObject.transform.Find("Fuel");
        fuelMeter = fuelTransform.guiTexture;

        GameObject SGNMeterObject = GameObject.Find("SGN Meter");
        Transform adrenalineTransform = SGNMeterObject.transform.Find("Neutralizer");
        adrenalineMeter = adrenalineTransform.guiTexture;

        GameObject fuelPercentageObject = GameObject.Find("FuelPercentage");
        fuelText = fuelPercentageObject.guiText;

        // shipScript supplies every flag that Update reads and the Explode call that OutOfTime
        // makes.
        ship = GameObject.Find("Lander3 NEW");
        shipScript = ((PlayerControllerClassic) ship.GetComponent(typeof(PlayerControllerClassic)));

        // The full widths must be read before any meter update shrinks the insets, because both
        // updaters scale from them.
        fuelMeterStartingWidth = fuelMeter.pixelInset.width;

        adrenalineMeterStartingWidth = adrenalineMeter.pixelInset.width;

        menuOptionsScript = ((MenuOptions) GameObject.FindWithTag("MenuOptions").GetComponent(typeof(MenuOptions)));

        GameObject fpsObject = GameObject.Find("FPS");
        fps = fpsObject.guiText;

        // These warning texts are found by exact name among this object's own children.
        Transform hullIntegrityTransform = transform.Find("Hull Integrity");
        hullIntegrity = hullIntegrityTransform.guiText;

        Transform hullIntegrityBoostTransform = transform.Find("Hull Integrity Boost!");
        hullIntegrityBoost = hullIntegrityBoostTransform.guiText;

        Transform hullIntegrityWeakenedTransform = transform.Find("Hull Integrity Weakened!");
        hullIntegrityWeakened = hullIntegrityWeakenedTransform.guiText;

        Transform fuelEfficiencyBoostTransform = transform.Find("Fuel Efficiency Boost!");
        fuelEfficiencyBoost = fuelEfficiencyBoostTransform.guiText;

        Transform fuelBeingDrainedTransform = transform.Find("Fuel Being Drained!");
        fuelBeingDrained = fuelBeingDrainedTransform.guiText;

        Transform fuelBeingFueledTransform = transform.Find("Being Fueled");
        fuelBeingFueled = fuelBeingFueledTransform.guiText;

        Transform detectedTransform = transform.Find("Detected!");
        detected = detectedTransform.guiText;

        // A missing key reads as 0, so a first run counts as unmuted. SetInt writes back the same
        // value, which creates the key if it was missing. A stored value other than 0 or 1 matches
        // neither branch, so the defaults stay.
        if (PlayerPrefs.GetInt("mute") == 0)
        {
            menuOptionsScript.muteToggle = false;
            PlayerPrefs.SetInt("mute", 0);
            muteButtonText = "Mute Music";
        }
        else if (PlayerPrefs.GetInt("mute") == 1)
        {
            menuOptionsScript.muteToggle = true;
            PlayerPrefs.SetInt("mute", 1);
            muteButtonText = "Unmute Music";
        }

        // Same rule as for mute, this time for the fps flag and the Show/Hide label.
        if (PlayerPrefs.GetInt("fps") == 0)
        {
            menuOptionsScript.fps = false;
            PlayerPrefs.SetInt("fps", 0);
            fpsButtonText = "Show FPS";
        }
        else if (PlayerPrefs.GetInt("fps") == 1)
        {
            menuOptionsScript.fps = true;
            PlayerPrefs.SetInt("fps", 1);
            fpsButtonText = "Hide FPS";
        }
    }

    public virtual void Update()
    {
        // OutOfTime clears this flag before exploding the ship, so each timeout is handled once.
        if (menuOptionsScript.outOfTime)
        {
            OutOfTime();
        }

        // "p" and escape pause only from "InGame".
        if (Input.GetKeyDown("p") && (guiMode == "InGame"))
        {
            Time.timeScale = 0;
            guiMode = "Paused";
            Debug.Log("Paused!");
        }

        if (Input.GetKeyDown("escape") && (guiMode == "InGame"))
        {
            Time.timeScale = 0;
            guiMode = "Paused";
            Debug.Log("Paused!");
        }

        // F0 rounds to a whole number, so 42.6 is shown as "43%".
        fuelText.text = newFuelAmount.ToString("F0") + "%";

        // FPS text visibility follows the MenuOptions flag every frame, so toggling it in Options
        // takes effect on the next Update.
        if (!menuOptionsScript.fps)
        {
            fps.guiText.enabled = false;
        }
        else if (menuOptionsScript.fps)
        {
            fps.guiText.enabled = true;
        }

        // The raw hitMagnitude value is shown with no formatting.
        hullIntegrity.text = "Hull Integrity: " + shipScript.hitMagnitude;

        // At exactly 1 the weakened warning replaces the boost text and ends a running boost.
        // Above 1 the warning is hidden, and below 1 neither text is touched.
        if (shipScript.hitMagnitude == 1 && !hullIntegrityBoost.enabled)
        {
            hullIntegrityWeakened.enabled = true;
            hullIntegrityBoost.enabled = false;
        }
        else if (shipScript.hitMagnitude == 1 && hullIntegrityBoost.enabled)
        {
            hullIntegrityWeakened.enabled = true;
            shipScript.hullIntegrityBoost = false;
            hullIntegrityBoost.enabled = false;
            hullTimer = 0;
        }
        else if (!(shipScript.hitMagnitude <= 1))
        {
            hullIntegrityWeakened.enabled = false;
        }

        // The fueling and detected texts follow the ship flags every frame, with no delay.
        if (shipScript.fueling)
        {
            fuelBeingFueled.enabled = true;
        }
        else if (!shipScript.fueling)
        {
            fuelBeingFueled.enabled = false;
        }

        if (shipScript.detected)
        {
            detected.enabled = true;
        }
        else if (!shipScript.detected)
        {
            detected.enabled = false;
        }

        // Example: with hullTimer at 5 and 60 frames per second, about 0.0167 is taken off each
        // frame and a remaining 4.4 is shown as "4". Once the timer reaches 0 or below, the ship
        // flag, the text and the timer are all cleared.
        if (shipScript.hullIntegrityBoost)
        {
            hullTimer -= Time.deltaTime;
            if (!(hullTimer <= 0))
            {
                hullIntegrityBoost.enabled = true;
                hullIntegrityBoost.text = "Hull Integrity Boost: " + hullTimer.ToString("F0");
            }
            else
            {
                shipScript.hullIntegrityBoost = false;
                hullIntegrityBoost.enabled = false;
                hullTimer = 0;
            }
        }

        // Same countdown for fuel efficiency. On expiry the flag and text are cleared, but
        // fuelTimer keeps its last value.
        if (shipScript.fuelEfficiencyBoost)
        {
            fuelTimer -= Time.deltaTime;
            if (!(fuelTimer <= 0))
            {
                fuelEfficiencyBoost.enabled = true;
                fuelEfficiencyBoost.text = "Fuel Efficiency Boost: " + fuelTimer.ToString("F0");
            }
            else
            {
                shipScript.fuelEfficiencyBoost = false;
                fuelEfficiencyBoost.enabled = false;
            }
        }
    }

    /// <summary>
    /// Buttons are btnWidth wide and centred horizontally. Rows sit 60 and 20 above and 20 below
    /// screen centre, on a 40-pixel pitch. On an 800-wide screen, x = 400 - 112 = 288 (integer
    /// division).
    /// </summary>
    public virtual void OnGUI()
    {
        // The skin applies to every control drawn later in this call.
        GUI.skin = myGUI;

        if (guiMode == "Paused")
        {
            // GUI.Button returns true in the OnGUI call that completes the click. Resuming
            // restores normal time before returning to InGame.
            if (GUI.Button(new Rect((Screen.width / 2) - (btnWidth / 2), (Screen.height / 2) - 60, btnWidth, 30), "Resume Game"))
            {
                Time.timeScale = 1;
                guiMode = "InGame";
                print("resuming :)");
            }

            if (GUI.Button(new Rect((Screen.width / 2) - (btnWidth / 2), (Screen.height / 2) - 20, btnWidth, 30), "Options"))
            {
                guiMode = "Options";
            }

            // Build index 1 is the menu target for every Quit button. The two PlayerPrefs mode
            // flags are cleared here because Win reads them to decide which score keys to update.
            if (GUI.Button(new Rect((Screen.width / 2) - (btnWidth / 2), (Screen.height / 2) + 20, btnWidth, 30), "Quit To Main Menu"))
            {
                Time.timeScale = 1;
                Application.LoadLevel(1);
                print("quiting :*");
                if (PlayerPrefs.GetInt("inTimedClassic") == 1)
                {
                    PlayerPrefs.SetInt("inTimedClassic", 0);
                    Debug.Log("Left timed mode!");
                }
                if (PlayerPrefs.GetInt("inImpossibleClassic") == 1)
                {
                    PlayerPrefs.SetInt("inImpossibleClassic", 0);
                    Debug.Log("Left Impossible mode!");
                }
            }
            else if (Input.GetKeyDown(KeyCode.Return))
            {

                Time.timeScale = 1;
                guiMode = "InGame";
                print("resuming :)");
            }
        }

        // Next Level and a held Enter both load build index loadedLevel + 1, so a win on index 3
        // loads index 4.
        if (guiMode == "Win")
        {
            if (GUI.Button(new Rect((Screen.width / 2) - (btnWidth / 2), (Screen.height / 2) - 60, btnWidth, 30), "Next Level"))
            {
                Time.timeScale = 1;
                Application.LoadLevel(Application.loadedLevel + 1);
                guiMode = "InGame";
                print("next level :)");
            }

            if (GUI.Button(new Rect((Screen.width / 2) - (btnWidth / 2), (Screen.height / 2) - 20, btnWidth, 30), "Quit To Main Menu"))
            {
                Time.timeScale = 1;
                Application.LoadLevel(1);
                print("quiting :*");
                if (PlayerPrefs.GetInt("inTimedClassic") == 1)
                {
                    PlayerPrefs.SetInt("inTimedClassic", 0);
                    Debug.Log("Left timed mode!");
                }
                if (PlayerPrefs.GetInt("inImpossibleClassic") == 1)
                {
                    PlayerPrefs.SetInt("inImpossibleClassic", 0);
                    Debug.Log("Left Impossible mode!");
                }
            }

            if (Input.GetButton("Enter"))
            {
                Time.timeScale = 1;
                Application.LoadLevel(Application.loadedLevel + 1);
                guiMode = "InGame";
                print("next level :)");
            }
        }

        // Retry, or a held Enter, reloads the current build index.
        if (guiMode == "Lose")
        {
            if (GUI.Button(new Rect((Screen.width / 2) - (btnWidth / 2), (Screen.height / 2) - 60, btnWidth, 30), "Retry"))
            {
                Time.timeScale = 1;
                Application.LoadLevel(Application.loadedLevel);
                guiMode = "InGame";
                print("retrying :)");
            }
            else if (Input.GetButton("Enter"))
            {
                Time.timeScale = 1;
                Application.LoadLevel(Application.loadedLevel);
                guiMode = "InGame";
                print("retrying :)");
            }

            if (GUI.Button(new Rect((Screen.width / 2) - (btnWidth / 2), (Screen.height / 2) - 20, btnWidth, 30), "Quit To Main Menu"))
            {
                Time.timeScale = 1;
                Application.LoadLevel(1);
                print("quiting :*");
                if (PlayerPrefs.GetInt("inTimedClassic") == 1)
                {
                    PlayerPrefs.SetInt("inTimedClassic", 0);
                    Debug.Log("Left timed mode!");
                }
                if (PlayerPrefs.GetInt("inImpossibleClassic") == 1)
                {
                    PlayerPrefs.SetInt("inImpossibleClassic", 0);
                    Debug.Log("Left Impossible mode!");
                }
            }
        }

        // Only Quit is offered here, on the middle row, and Enter does the same thing.
        if (guiMode == "LoseImpossible")
        {
            if (GUI.Button(new Rect((Screen.width / 2) - (btnWidth / 2), (Screen.height / 2) - 20, btnWidth, 30), "Quit To Main Menu"))
            {
                Time.timeScale = 1;
                Application.LoadLevel(1);
                print("quiting :*");
                if (PlayerPrefs.GetInt("inTimedClassic") == 1)
                {
                    PlayerPrefs.SetInt("inTimedClassic", 0);
                    Debug.Log("Left timed mode!");
                }
                if (PlayerPrefs.GetInt("inImpossibleClassic") == 1)
                {
                    PlayerPrefs.SetInt("inImpossibleClassic", 0);
                    Debug.Log("Left Impossible mode!");
                }
            }
            else if (Input.GetButton("Enter"))
            {
                Time.timeScale = 1;
                Application.LoadLevel(1);
                print("quiting :*");
                if (PlayerPrefs.GetInt("inTimedClassic") == 1)
                {
                    PlayerPrefs.SetInt("inTimedClassic", 0);
                    Debug.Log("Left timed mode!");
                }
                if (PlayerPrefs.GetInt("inImpossibleClassic") == 1)
                {
                    PlayerPrefs.SetInt("inImpossibleClassic", 0);
                    Debug.Log("Left Impossible mode!");
                }
            }
        }

        // Each toggle flips only when MenuOptions and PlayerPrefs agree. If they disagree, neither
        // branch runs and the click changes nothing.
        if (guiMode == "Options")
        {
            if (GUI.Button(new Rect((Screen.width / 2) - (btnWidth / 2), (Screen.height / 2) - 60, btnWidth, 30), fpsButtonText))
            {
                if (!menuOptionsScript.fps && PlayerPrefs.GetInt("fps") == 0)
                {
                    menuOptionsScript.fps = true;
                    PlayerPrefs.SetInt("fps", 1);
                    fpsButtonText = "Hide FPS";
                }
                else if (menuOptionsScript.fps && PlayerPrefs.GetInt("fps") == 1)
                {
                    menuOptionsScript.fps = false;
                    PlayerPrefs.SetInt("fps", 0);
                    fpsButtonText = "Show FPS";
                }
            }

            if (GUI.Button(new Rect((Screen.width / 2) - (btnWidth / 2), (Screen.height / 2) - 20, btnWidth, 30), muteButtonText))
            {
                if (!menuOptionsScript.muteToggle && PlayerPrefs.GetInt("mute") == 0)
                {
                    menuOptionsScript.muteToggle = true;
                    PlayerPrefs.SetInt("mute", 1);
                    muteButtonText = "Unmute Music";
                }
                else if (menuOptionsScript.muteToggle && PlayerPrefs.GetInt("mute") == 1)
                {
                    menuOptionsScript.muteToggle = false;
                    PlayerPrefs.SetInt("mute", 0);
                    muteButtonText = "Mute Music";
                }
            }

            // Back returns to the pause menu while time stays stopped.
            if (GUI.Button(new Rect((Screen.width / 2) - (btnWidth / 2), (Screen.height / 2) + 20, btnWidth, 30), "Back"))
            {
                guiMode = "Paused";
            }
        }
    }

    /// <summary>
    /// Three calls with totalLZ 3 give a levelScore of 1500 and call Win on the third. Calls after
    /// that add score but trigger no second win.
    /// </summary>
    public virtual void LZActivated()
    {
        levelScore += 500;
        scoreText.text = "score - " + levelScore;
        numActivated++;
        if (numActivated == totalLZ)
        {
            Win();
        }
    }

    /// <summary>
    /// The PlayerPrefs mode flags choose which keys are saved. Timed is checked first, so if both
    /// flags are 1, only the timed keys change.
    /// </summary>
    public virtual void Win()
    {
        if (PlayerPrefs.GetInt("inTimedClassic") == 1)
        {
            PlayerPrefs.SetInt("scoreIsNotZeroTimed", 1);
            Debug.Log("Won in Timed!");
            print("You won!");
            audio.clip = winClip;
            audio.Play();

            // Saves the next build index as the level reached, so winning on index 3 stores 4.
            PlayerPrefs.SetInt("playerLevelTimed", Application.loadedLevel + 1);
            if (PlayerPrefs.HasKey("playerTotalScoreTimed"))
            {
                // The timed total adds ten points per unit of levelTimer and is then cut to an
                // int. For example, a levelScore of 1500 and a levelTimer of 12.37 add 1623 to the
                // stored total.
                PlayerPrefs.SetInt("playerTotalScoreTimed", ((int)(PlayerPrefs.GetInt("playerTotalScoreTimed") + levelScore + menuOptionsScript.levelTimer * 10)));
            }
            else
            {
                PlayerPrefs.SetInt("playerTotalScoreTimed", ((int)(levelScore + menuOptionsScript.levelTimer * 10)));
            }
            // Save writes the prefs to disk straight away instead of waiting for the application
            // to quit.
            PlayerPrefs.Save();

            totalScoreText.text = "total score - " + PlayerPrefs.GetInt("playerTotalScoreTimed");
            totalScoreText.enabled = true;
            
            // The level stays frozen until a Win button or Enter sets timeScale back to 1.
            Time.timeScale = 0;
            guiMode = "Win";
        }
        else if (PlayerPrefs.GetInt("inImpossibleClassic") == 1)
        {
            PlayerPrefs.SetInt("scoreIsNotZeroImpossible", 1);
            Debug.Log("Won in Impossible Classic!");
            print("You won!");
            audio.clip = winClip;
            audio.Play();

            PlayerPrefs.SetInt("playerLevelImpossibleClassic", Application.loadedLevel + 1);
            if (PlayerPrefs.HasKey("playerTotalScoreImpossible"))
            {
                PlayerPrefs.SetInt("playerTotalScoreImpossible", PlayerPrefs.GetInt("playerTotalScoreImpossible") + levelScore);
            }
            else
            {
                PlayerPrefs.SetInt("playerTotalScoreImpossible", levelScore);
            }
            PlayerPrefs.Save();

            totalScoreText.text = "total score - " + PlayerPrefs.GetInt("playerTotalScoreImpossible");
            totalScoreText.enabled = true;

            Time.timeScale = 0;
            guiMode = "Win";
        }
        else
        {
            Debug.Log("Won not in Timed!");
            print("You won!");
            audio.clip = winClip;
            audio.Play();

            PlayerPrefs.SetInt("playerLevel", Application.loadedLevel + 1);
            if (PlayerPrefs.HasKey("playerTotalScore"))
            {
                PlayerPrefs.SetInt("playerTotalScore", PlayerPrefs.GetInt("playerTotalScore") + levelScore);
            }
            else
            {
                PlayerPrefs.SetInt("playerTotalScore", levelScore);
            }
            PlayerPrefs.Save();

            totalScoreText.text = "total score - " + PlayerPrefs.GetInt("playerTotalScore");
            totalScoreText.enabled = true;

            Time.timeScale = 0;
            guiMode = "Win";
        }
    }

    /// <summary>
    /// WaitForSeconds counts scaled time, so if timeScale is 0 the wait does not finish until time
    /// runs again. After the wait it plays the lose clip, restores time and chooses the lose
    /// screen.
    /// </summary>
    public virtual IEnumerator Lose()
    {
        print("before yield");
        yield return new WaitForSeconds(2);
        audio.clip = loseClip;
        audio.Play();
        print("after yield");

        Time.timeScale = 1;

        if (PlayerPrefs.GetInt("inImpossibleClassic") == 1)
        {
            guiMode = "LoseImpossible";
            // In impossible mode a loss deletes the saved level, so a later read of that key finds
            // nothing.
            PlayerPrefs.DeleteKey("playerLevelImpossibleClassic");
        }
        else guiMode = "Lose";
    }

    /// <summary>
    /// Lose has to be started as a coroutine. Calling it directly only creates the iterator and
    /// runs none of its body.
    /// </summary>
    public virtual void LoseCaller()
    {
        StartCoroutine(Lose());
    }

    public virtual void OutOfTime()
    {
        menuOptionsScript.outOfTime = false;
        shipScript.Explode();
    }

    /// <summary>
    /// Starts LoseImpossible as a coroutine, in the same way LoseCaller starts Lose.
    /// </summary>
    public virtual void LoseCallerImpossible()
    {
        StartCoroutine_Auto(LoseImpossible());
    }

    /// <summary>
    /// Same steps as Lose, but it always shows the impossible-mode screen and leaves the saved
    /// level key in place.
    /// </summary>
    public virtual IEnumerator LoseImpossible()
    {
        print("before yield");
        yield return new WaitForSeconds(2);
        audio.clip = loseClip;
        audio.Play();

        print("after yield");

        Time.timeScale = 1;
        guiMode = "LoseImpossible";
    }

    /// <summary>
    /// Scales from the width saved in Start, so a 200-pixel meter at 35 becomes 70 pixels wide.
    /// Rect is a struct, so the inset is copied, changed and then assigned back. The parameter
    /// hides the field of the same name, which stays unchanged.
    /// </summary>
    public virtual void UpdateFuelMeter(float newFuelAmount)
    {
        float newFuelMeterWidth = fuelMeterStartingWidth * (newFuelAmount * 0.01f);
        Rect position = fuelMeter.pixelInset;
        position.width = newFuelMeterWidth;
        fuelMeter.pixelInset = position;
    }

    /// <summary>
    /// Any value is accepted, and non-strings are converted by the Boo runtime. Update rewrites
    /// fuelText every frame from the field, so this text lasts at most until the next Update.
    /// </summary>
    public virtual void UpdateFuelMeterPercentage(object newFuelAmount)
    {
        object percentage = newFuelAmount;
        if (!(newFuelAmount is string))
        {
            percentage = RuntimeServices.Coerce(percentage, typeof(string));
        }
        fuelText.text = (string) percentage;
    }

    /// <summary>
    /// Uses the same scaling as the fuel meter: 100 keeps the full width and 0 shrinks it to
    /// nothing.
    /// </summary>
    public virtual void UpdateAdrenalineMeter(float newAdrenalineAmount)
    {
        float adrenalineMeterWidth = adrenalineMeterStartingWidth * (newAdrenalineAmount * 0.01f);
        Rect position = adrenalineMeter.pixelInset;
        position.width = adrenalineMeterWidth;
        adrenalineMeter.pixelInset = position;
    }
}
