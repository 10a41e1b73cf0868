/*
 * Starts each run on the splash, scene 0, and clicks through the main menu and the mode menus,
 * checking the loaded scene, the saved PlayerPrefs and the screen text. Preset (key, value) pairs
 * stand for earlier progress, so locked and saved states can be reached without playing through.
 * The scene indexes used are 1 for the main menu, 2 for the first classic level and 33 for the
 * first cargo level.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The splash, the main menu, progress, options, music and the one MenuOptions.</summary>
public class MenuTests
{
    [Fact]
    public void SplashOpensTheMainMenuAfterTwoSeconds()
    {
        using var play = new Play();
        // The splash is still showing at 1.9 s and the main menu at 2.1 s; Do returns what the
        // commands printed, including the scene change.
        play.Do("wait 1.9");
        Assert.Equal(0, Play.Scene);
        Assert.Contains("scene 1: Main Menu", play.Do("wait 0.2"));
        Assert.Contains("[Classic Lander] [Cargo Lander]", play.Screen);
    }

    [Fact]
    public void MainMenuScreensCreditsBackEscapeAndExit()
    {
        using var play = new Play();
        play.Do("wait 2.1", "click Credits");
        string credits = play.Screen;
        Assert.Contains("<Programmer: Alex Moreno>", credits);
        Assert.Contains("\"Credits\"", credits);
        Assert.DoesNotContain("\"LANDER\"", credits);
        play.Do("click Back");
        Assert.Contains("[Options] [Credits]", play.Screen);
        // Escape leaves the credits, and the main menu is back after two steps.
        play.Do("click Credits", "press escape", "step", "step");
        Assert.Contains("[Exit Game]", play.Screen);
        // Back leaves the Cargo Lander menu; Exit Game ends the run.
        play.Do("click Cargo Lander", "click Back", "click Exit Game");
        Assert.True(play.Ended);
    }

    [Fact]
    public void TimedAndImpossibleStayLockedUntilTheLastLevelIsLoaded()
    {
        // With playerLevel 32 the Timed and Impossible buttons of both modes are locked, four in
        // all.
        using var play = new Play(false, ("playerLevel", 32));
        play.Do("wait 2.1");
        Assert.Equal(4, play.Screen.Split("[Locked]").Length - 1);
        Assert.Equal("no button 'Classic Timed' on the screen\n", play.Do("click Classic Timed"));
        // Continue loads scene 32, named "Classic Mode 31", and reaching it sets classicMode to 1,
        // which unlocks the two classic buttons while the cargo ones stay locked.
        play.Do("click Classic Lander", "click Continue Game", "step");
        Assert.Equal("Classic Mode 31", Application.loadedLevelName);
        Assert.Equal(1, PlayerPrefs.GetInt("classicMode"));
        play.Do("press escape", "step", "click Quit To Main Menu", "step");
        string menu = play.Screen;
        Assert.Contains("[Classic Timed]", menu);
        Assert.Contains("[Classic Impossible]", menu);
        Assert.Equal(2, menu.Split("[Locked]").Length - 1);
    }

    [Fact]
    public void NewGameAndContinueKeepTheLevelOfEachMode()
    {
        using var play = new Play(false, ("LoadingTip", 1));
        // With no saved level the mode menu offers no Continue Game.
        play.Do("wait 2.1", "click Classic Lander");
        Assert.DoesNotContain("[Continue Game]", play.Screen);
        // New Game starts classic at scene 2, saves level 1 and clears the total score.
        play.Do("click New Game");
        Assert.Equal(2, Play.Scene);
        Assert.Equal(1, PlayerPrefs.GetInt("playerLevel"));
        Assert.False(PlayerPrefs.HasKey("playerTotalScore"));
        PlayerPrefs.SetInt("playerLevel", 5);
        // Continue loads the saved playerLevel as a scene index directly.
        play.Do("press p", "step", "click Quit To Main Menu", "click Classic Lander", "click Continue Game");
        Assert.Equal(5, Play.Scene);
        // Cargo New Game starts at scene 33 and deletes LoadingTip.
        play.Do("press p", "step", "click Quit To Main Menu", "click Cargo Lander", "click New Game");
        Assert.Equal(33, Play.Scene);
        Assert.Equal(1, PlayerPrefs.GetInt("playerLevelCargo"));
        Assert.False(PlayerPrefs.HasKey("LoadingTip"));
        PlayerPrefs.SetInt("playerLevelCargo", 40);
        play.Do("press p", "step", "click Quit To Main Menu", "click Cargo Lander", "click Continue Game");
        Assert.Equal(40, Play.Scene);
    }

    [Fact]
    public void TimedModeShowsTheTimerAndTheScoresAndCountsDown()
    {
        using var play = new Play(false, ("classicMode", 1), ("playerTotalScorePrevious", 700), ("playerTotalScoreTimed", 1200), ("scoreIsNotZeroTimed", 1));
        // The Timed menu shows the previous total and the current one.
        play.Do("wait 2.1", "click Classic Timed");
        string menu = play.Screen;
        Assert.Contains("\"Last Total Score: 700\"", menu);
        Assert.Contains("\"Curent Total Score:1200\"", menu);
        // New Game moves the current total into the previous one and deletes it; the level timer
        // starts at 30 and reads 20 ten seconds later.
        play.Do("click New Game", "step");
        Assert.Equal(1, PlayerPrefs.GetInt("inTimedClassic"));
        Assert.Equal(1200, PlayerPrefs.GetInt("playerTotalScorePrevious"));
        Assert.False(PlayerPrefs.HasKey("playerTotalScoreTimed"));
        Assert.Equal(30f, Get().levelTimer, 1);
        play.Do("wait 10");
        Assert.Contains("\"Timer: 20\"", play.Screen);
    }

    /// <summary>
    /// MenuOptions is found by its tag because it outlives scene loads.
    /// </summary>
    static MenuOptions Get() => GameObject.FindWithTag("MenuOptions").GetComponent<MenuOptions>();

    [Fact]
    public void ImpossibleNewGameSetsItsFlagAndContinueLoadsTheLevelAWinSaved()
    {
        using var play = new Play(false, ("classicMode", 1));
        play.Do("wait 2.1", "click Classic Impossible", "axis Vertical 1", "click New Game", "step");
        Assert.Equal(1, PlayerPrefs.GetInt("inImpossibleClassic"));
        Assert.Equal(1, PlayerPrefs.GetInt("playerLevelImpossibleClassic"));
        // Winning the first Impossible level saves level 3 and 1000 points under the Impossible
        // keys, and Continue then loads scene 3.
        play.Do("collide ship, Landing Pad 1", "step", "collide ship, Landing Pad 2", "step");
        Assert.Equal(3, PlayerPrefs.GetInt("playerLevelImpossibleClassic"));
        Assert.Equal(1000, PlayerPrefs.GetInt("playerTotalScoreImpossible"));
        play.Do("click Quit To Main Menu", "click Classic Impossible", "click Continue Game");
        Assert.Equal(3, Play.Scene);
        Assert.Equal(1, PlayerPrefs.GetInt("inImpossibleClassic"));
    }

    [Fact]
    public void OptionsToggleFpsAndMusicAndResetAsksFirst()
    {
        using var play = new Play(false, ("playerLevel", 4));
        play.Do("wait 2.1", "click Options", "click Show FPS", "click Mute Music");
        Assert.Equal(1, PlayerPrefs.GetInt("fps"));
        Assert.Equal(1, PlayerPrefs.GetInt("mute"));
        Assert.Contains("[Hide FPS] [Unmute Music] [Reset] [Back]", play.Screen);
        play.Do("click Hide FPS");
        Assert.Equal(0, PlayerPrefs.GetInt("fps"));
        // Reset asks first; No keeps the progress, Yes erases every preference and returns to the
        // main menu.
        play.Do("click Reset");
        Assert.Contains("<Are you sure?>", play.Screen);
        play.Do("click No");
        Assert.Contains("[Reset]", play.Screen);
        Assert.Equal(4, PlayerPrefs.GetInt("playerLevel"));
        play.Do("click Reset", "click Yes");
        Assert.Empty(PlayerPrefs.All);
        Assert.Contains("[Classic Lander]", play.Screen);
    }

    [Fact]
    public void MusicPlaysTheTracksInTurnWrapsAndMuteSilencesBothPlayers()
    {
        using var play = new Play();
        play.Do("wait 2.1");
        AudioSource menu = Play.Get<AudioSource>("MenuDJ");
        // Track 1 gives way after 4 s, track 2 after 5 more and track 3 after 6 more, back to
        // track 1.
        Assert.Equal("Menu Track 1", menu.clip.name);
        play.Do("wait 4");
        Assert.Equal("Menu Track 2", menu.clip.name);
        play.Do("wait 5");
        Assert.Equal("Menu Track 3", menu.clip.name);
        play.Do("wait 6");
        Assert.Equal("Menu Track 1", menu.clip.name);
        Assert.True(menu.isPlaying);
        // Mute sets the menu player's volume to 0, and the level's player starts at volume 0 too.
        play.Do("click Options", "click Mute Music", "step");
        Assert.Equal(0, menu.volume);
        play.Do("click Back", "click Classic Lander", "click New Game", "step");
        AudioSource level = Play.Get<AudioSource>("DJ");
        Assert.True(level.isPlaying);
        Assert.Equal(0, level.volume);
    }

    [Fact]
    public void OneMenuOptionsSurvivesLoadsAndTheNewcomerDestroysItself()
    {
        using var play = new Play();
        play.Do("wait 2.1");
        MenuOptions original = GameObject.FindWithTag("MenuOptions").GetComponent<MenuOptions>();
        // After a level and back, the newly loaded MenuOptions has destroyed itself, leaving the
        // first one with its Level Timer child.
        play.Do("click Classic Lander", "click New Game", "step", "press p", "step", "click Quit To Main Menu", "step");
        GameObject[] copies = GameObject.FindGameObjectsWithTag("MenuOptions");
        Assert.Single(copies);
        Assert.Same(original, copies[0].GetComponent<MenuOptions>());
        Assert.NotNull(GameObject.Find("MenuOptions/Level Timer"));
    }
}
