/*
 * Exercises the main menu that Scenes.BuildMenu returns, keyed by object name, under a chosen UI
 * culture. StartMenu sets the culture before building and runs one frame. By then the menu has
 * stored its settings, signed in to Play Games and opened its first screens. Tests press buttons
 * by index through MainMenu.ButtonSystem, send Escape or a tap through Host, and check the active
 * screens, PlayerPrefs, captions, the requested scene and the platform's leaderboards. Ad and
 * store outcomes are chosen beforehand through Advertisement.result and StoreStandIn.answersPaid.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using GooglePlayGames;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.Purchasing;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class MenuTests : SceneTest
{
    Dictionary<string, GameObject> scene;
    MainMenu menu;

    void StartMenu(string culture = "en-US")
    {
        // Set before building, so the menu's first frame reads it; the language tests show it
        // overwriting the stored Language.
        CultureInfo.CurrentUICulture = new CultureInfo(culture);
        scene = Scenes.BuildMenu();
        menu = scene["Menu"].GetComponent<MainMenu>();
        Host.Frame();
    }

    string Caption(string name) => scene[name].GetComponent<Text>().text;
    /// <summary>
    /// A screen counts as open only when it and every parent are active.
    /// </summary>
    bool Open(string name) => scene[name].activeInHierarchy;

    [Fact]
    public void MenuStartStoresSettingsClearsRewardsAndOpensOnlyTheMainMenu()
    {
        // After start the rewards are cleared to 0, bloodEnable 0 leaves the toggle off, and the
        // stored best score and wave are reported to their leaderboards. Volumes with nothing
        // stored come out as 0.5.
        PlayerPrefs.SetInt("weaponReward", 3);
        PlayerPrefs.SetInt("currentScore", 70);
        PlayerPrefs.SetInt("bloodEnable", 0);
        PlayerPrefs.SetInt("HighScore", 450);
        PlayerPrefs.SetInt("HighWave", 6);
        StartMenu();

        Assert.Equal(0.5f, PlayerPrefs.GetFloat("musicVolume"));
        Assert.Equal(0.5f, PlayerPrefs.GetFloat("sFXVolume"));
        Assert.Equal(0, PlayerPrefs.GetInt("weaponReward", -1));
        Assert.Equal(0, PlayerPrefs.GetInt("currentScore", -1));
        Assert.False(menu.toggle.isOn);
        Assert.True(Open("MainMenu") && Open("MainMenuButtons") && Open("Header"));
        Assert.DoesNotContain(new[] { "OptionButtons", "CreditsScreen", "PerkScreen", "MapScreen", "weaponWheel", "WarningScreen", "HowToPlay", "Wonm4h" }, Open);
        // With weaponReward cleared, prize 0 is shown and prize 3, the stored reward, is not.
        Assert.True(menu.weaponPrizes[0].activeSelf);
        Assert.False(menu.weaponPrizes[3].activeSelf);
        var boards = ((PlayGamesPlatform)Social.Active).leaderboards;
        Assert.Equal(450, boards["HIGH_SCORE_LEADERBOARD_ID"]);
        Assert.Equal(6, boards["HIGH_WAVE_LEADERBOARD_ID"]);
    }

    [Theory]
    [InlineData("tr-TR", 9)]
    [InlineData("en-GB", 0)]
    [InlineData("ja-JP", 1)]
    [InlineData("es-ES", 2)]
    [InlineData("de-DE", 0)]
    public void SystemLanguageOverwritesTheStoredLanguage(string culture, int language)
    {
        // A stored 5 is replaced: Turkish gives 9, Japanese 1, Spanish 2, and English and German
        // both 0.
        PlayerPrefs.SetInt("Language", 5);
        StartMenu(culture);
        Assert.Equal(language, PlayerPrefs.GetInt("Language", -1));
    }

    [Fact]
    public void ButtonsMoveBetweenScreensAndEscapeClosesOptionsAndCredits()
    {
        StartMenu();
        // Button indices used here: 0 perk screen, 9 map screen, 5 back to the main menu, 1
        // options, 2 credits, 4 leave options, 13 how to play, 14 warning to perk screen, 3 quit.
        menu.ButtonSystem(0);
        Assert.True(Open("PerkScreen"));
        Assert.False(Open("MainMenu"));
        menu.ButtonSystem(9);
        Assert.True(Open("MapScreen"));
        Assert.False(Open("PerkScreen"));
        menu.ButtonSystem(5);
        Assert.True(Open("MainMenu"));

        menu.ButtonSystem(1);
        Assert.True(Open("OptionButtons"));
        Assert.False(Open("MainMenuButtons"));
        // The key is read during a frame, hence the Host.Frame after each press. Escape closes
        // options, and it closes credits while bringing the header back.
        Host.Press(KeyCode.Escape);
        Host.Frame();
        Assert.False(Open("OptionButtons"));
        Assert.True(Open("MainMenuButtons"));

        menu.ButtonSystem(2);
        Assert.True(Open("CreditsScreen"));
        Assert.False(Open("Header"));
        Host.Press(KeyCode.Escape);
        Host.Frame();
        Assert.False(Open("CreditsScreen"));
        Assert.True(Open("Header") && Open("MainMenuButtons"));

        menu.ButtonSystem(1);
        menu.ButtonSystem(4);
        Assert.False(Open("OptionButtons"));
        Assert.True(Open("MainMenuButtons"));

        menu.ButtonSystem(13);
        Assert.True(Open("HowToPlay"));
        Assert.False(Open("MainMenu"));

        scene["WarningScreen"].SetActive(true);
        menu.ButtonSystem(14);
        Assert.False(Open("WarningScreen"));
        Assert.True(Open("PerkScreen"));

        Assert.False(Application.quitRequested);
        menu.ButtonSystem(3);
        Assert.True(Application.quitRequested);
    }

    [Fact]
    public void HowToPlayIsTheTurkishOneInTurkish()
    {
        // Under tr-TR, button 13 opens the Turkish how-to-play screen in place of the English one.
        StartMenu("tr-TR");
        menu.ButtonSystem(13);
        Assert.True(Open("HowToPlayTur"));
        Assert.False(Open("HowToPlay"));
    }

    [Fact]
    public void MissionButtonsLoadTheirLoadingScenes()
    {
        StartMenu();
        menu.ButtonSystem(10);
        // SceneManager keeps only the last scene name asked for, so each button is checked right
        // after its press.
        Assert.Equal("LoadingDock", SceneManager.requestedScene);
        menu.ButtonSystem(11);
        Assert.Equal("LoadingSci-Fi", SceneManager.requestedScene);
    }

    [Fact]
    public void SettingsAreStoredAndTheGameSceneReadsThem()
    {
        StartMenu();
        menu.SfxSlider(0.2f);
        menu.MusicSlider(0.3f);
        Assert.True(menu.toggle.isOn);
        // Blood starts on, and the three calls flip bloodEnable to 0, 1, then 0. The game scene
        // built after Host.Clear therefore plays music at 0.3 and spawns none of the four blood
        // prefabs on a hit, so PlayerPrefs survive Host.Clear.
        menu.ToggleBlood();
        Assert.Equal(0, PlayerPrefs.GetInt("bloodEnable", -1));
        menu.ToggleBlood();
        Assert.Equal(1, PlayerPrefs.GetInt("bloodEnable", -1));
        menu.ToggleBlood();
        Assert.Equal(0.2f, PlayerPrefs.GetFloat("sFXVolume"));

        Host.Clear();
        var game = Scenes.BuildGame();
        Host.Frame();
        Assert.Equal(0.3f, game["Music"].GetComponent<AudioSource>().volume);
        game["Enemy"].GetComponent<EnemyMechanics>().TakeDamage(1);
        Host.Frame();
        Assert.Null(GameObject.Find("bloodProject0(Clone)") ?? GameObject.Find("bloodProject1(Clone)") ?? GameObject.Find("bloodProject2(Clone)") ?? GameObject.Find("bloodProject3(Clone)"));
    }

    int SpinAndStop(GameObject wheel, int framesBeforeTap)
    {
        // Checks that the wheel is open and still spinning after the given frames, taps to stop
        // it, and lets one frame settle it. It returns the prize the wheel stored under its
        // rewardKey.
        Assert.True(wheel.activeSelf);
        Host.Frame(framesBeforeTap);
        Assert.False(wheel.GetComponent<WheelScript>().isFinished);
        Host.Tap();
        Host.Frame();
        return PlayerPrefs.GetInt(wheel.GetComponent<WheelScript>().rewardKey);
    }

    [Fact]
    public void AWheelSpinsAfterAFinishedAdAndATapWinsItsPrize()
    {
        StartMenu();
        menu.ButtonSystem(0);
        menu.ButtonSystem(6);
        Assert.False(Open("PerkScreen"));
        Host.Frame();
        // Button 6 closed the perk screen and opened the weapon wheel, whose first child shows the
        // English caption after a frame.
        Assert.Equal("Tap to Stop", menu.weaponWheel.transform.GetChild(0).GetComponent<TextMesh>().text);
        int reward = SpinAndStop(menu.weaponWheel, 10);

        // The wheel closes, and of the 15 won screens only screen reward - 1 is shown. Button 12
        // closes it, returns to the perk screen and leaves only weaponPrizes[reward] shown.
        Assert.InRange(reward, 1, 5);
        Assert.False(menu.weaponWheel.activeSelf);
        Assert.Equal(new[] { reward - 1 }, Enumerable.Range(0, 15).Where(i => menu.wonScreens[i].activeSelf));
        menu.ButtonSystem(12);
        Assert.DoesNotContain(menu.wonScreens, s => s.activeSelf);
        Assert.True(Open("PerkScreen"));
        Assert.Equal(new[] { reward }, Enumerable.Range(0, 6).Where(i => menu.weaponPrizes[i].activeSelf));
    }

    [Fact]
    public void TheSliceTheWheelStopsOnIsTheReward()
    {
        StartMenu();
        // 720 degrees a second is 14.4 a frame; each of the five slices is 72 degrees.
        menu.ButtonSystem(7);
        // 2 frames turn the wheel 28.8 degrees, inside the first slice (0 to 72), for prize 1. 11
        // frames turn it 158.4 degrees, inside the third slice (144 to 216), for prize 3. One more
        // frame would leave each in the same slice. Won screens come in blocks of five: perk prize
        // 1 shows screen 5, and utility prize 3 shows screen 12.
        Assert.Equal(1, SpinAndStop(menu.perkWheel, 2));
        Assert.True(menu.wonScreens[5].activeSelf);
        menu.ButtonSystem(8);
        Assert.Equal(3, SpinAndStop(menu.utilityWheel, 11));
        Assert.True(menu.wonScreens[12].activeSelf);
    }

    [Theory]
    [InlineData(ShowResult.Skipped)]
    [InlineData(ShowResult.Failed)]
    public void AnAdNotWatchedClearsTheRewardAndSpinsNothing(ShowResult result)
    {
        StartMenu();
        // A skipped or failed ad resets the stored perkReward to 0, opens no wheel and leaves the
        // perk screen open.
        PlayerPrefs.SetInt("perkReward", 4);
        Advertisement.result = result;
        menu.ButtonSystem(0);
        menu.ButtonSystem(7);
        Assert.Equal(0, PlayerPrefs.GetInt("perkReward", -1));
        Assert.False(menu.perkWheel.activeSelf);
        Assert.True(Open("PerkScreen"));
    }

    [Fact]
    public void RemoveAdsUnpaidLeavesAds()
    {
        StartMenu();
        // Button 15 starts the ad-removal purchase. Unless told otherwise the store answers
        // unpaid, so NoAds stays 0 and the button stays visible.
        menu.ButtonSystem(15);
        Host.Frame();
        Assert.Equal(0, PlayerPrefs.GetInt("NoAds"));
        Assert.True(menu.noAds.activeSelf);
    }

    [Fact]
    public void RemoveAdsPaidHidesTheButtonAndWheelsSpinWithoutAnAd()
    {
        StartMenu();
        // The store reads this when the purchase starts, so setting it after the menu starts is
        // enough. A paid answer stores NoAds 1 and hides the button. After that, a failed ad still
        // lets the perk wheel open and pay out 1 to 5.
        StoreStandIn.answersPaid = true;
        menu.ButtonSystem(15);
        Host.Frame();
        Assert.Equal(1, PlayerPrefs.GetInt("NoAds"));
        Assert.False(menu.noAds.activeSelf);

        Advertisement.result = ShowResult.Failed;
        menu.ButtonSystem(7);
        Assert.True(menu.perkWheel.activeSelf);
        Assert.InRange(SpinAndStop(menu.perkWheel, 3), 1, 5);
    }

    [Fact]
    public void LeaderboardButtonShowsTheBoardOnceSignedIn()
    {
        StartMenu();
        // Sign-in completes within the first frame, so the menu is already connected, and button
        // 16 then shows the leaderboard.
        Assert.True(menu.IsConnectedToGoogleServices);
        var platform = (PlayGamesPlatform)Social.Active;
        Assert.False(platform.leaderboardShown);
        menu.ButtonSystem(16);
        Assert.True(platform.leaderboardShown);
    }

    [Fact]
    public void CaptionsFollowTheLanguage()
    {
        CultureInfo.CurrentUICulture = new CultureInfo("ja-JP");
        scene = Scenes.BuildMenu();
        menu = scene["Menu"].GetComponent<MainMenu>();
        // Made after the menu, on a screen that the menu's Start closes in the same frame.
        var perkBox = new GameObject("PerkBox", typeof(Text), typeof(Language));
        perkBox.transform.SetParent(scene["PerkScreen"].transform);
        Host.Frame();
        Assert.Equal("ゲームをスタート", Caption("NewGameButton"));
        menu.ButtonSystem(0);
        Host.Frame();
        // The label on the closed perk screen gets its Japanese caption once button 0 opens that
        // screen and a frame passes.
        Assert.Equal("パルクボックス", perkBox.GetComponent<Text>().text);
        Assert.Equal("世界的得点", Caption("LeaderboardsButton"));
        menu.ButtonSystem(6);
        Host.Frame();
        Assert.Equal("タッチして停止する", menu.weaponWheel.transform.GetChild(0).GetComponent<TextMesh>().text);

        Host.Clear();
        StartMenu("es-ES");
        Assert.Equal("SALIR", Caption("QuitButton"));
    }

    [Fact]
    public void AnyOtherStoredLanguageIsTurkish()
    {
        PlayerPrefs.SetInt("Language", 3);
        // No menu is built: the Language component reads the stored value by itself. 3 is none of
        // the values above (0, 1, 2 and 9) and gives the Turkish caption.
        var label = new GameObject("OptionsButton", typeof(Text), typeof(Language));
        Host.Frame();
        Assert.Equal("SEÇENEKLER", label.GetComponent<Text>().text);
    }

    [Theory]
    [InlineData(0, "Watch Ad!")]
    [InlineData(1, "Turn!")]
    public void WatchAdCaptionFollowsNoAds(int noAds, string caption)
    {
        // With NoAds 0 the caption asks for an ad; with ads removed it reads only "Turn!".
        PlayerPrefs.SetInt("NoAds", noAds);
        StartMenu();
        menu.ButtonSystem(0);
        Host.Frame();
        Assert.Equal(caption, Caption("WatchAd"));
    }

    [Fact]
    public void BestScoreAndWaveAreShownInTheStoredLanguage()
    {
        PlayerPrefs.SetInt("HighScore", 120);
        PlayerPrefs.SetInt("HighWave", 7);
        StartMenu("es-ES");
        // The best score and wave stored before start appear with their numbers in the Spanish
        // captions.
        Assert.Equal("Puntuación Alta : 120", Caption("Score"));
        Assert.Equal("Ronda máxima alcanzada : 7", Caption("WaveNumber"));
    }
}
