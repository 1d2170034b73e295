// The menu's jobs (2 to 19 of JOBS.md) played through the start, then the rules they rest on.
using System;
using System.IO;
using System.Linq;
using EasySteamLeaderboard;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class MenuTests
{
    /// <summary>
    /// Boots to the menu, then plays the commands; no script may throw on the way.
    /// </summary>
    static string Play(Game game, string commands)
    {
        string output = game.Play("wait 4\n" + commands);
        Assert.DoesNotContain("Exception", output);
        return output;
    }

    static void Sees(string output, string name, params string[] parts)
    {
        string line = Game.Shown(output, name);
        foreach (string part in parts)
        {
            Assert.Contains(part, line);
        }
    }

    /// <summary>
    /// The output before the first time the command was typed.
    /// </summary>
    static string Before(string output, string command)
    {
        return output.Substring(0, output.IndexOf("> " + command + "\n"));
    }

    static string Settings(string commands)
    {
        return "click MENU_CONTROLLER showSettingsCanvas\nwait 0.1\n" + commands;
    }

    [Fact]
    public void MenuStartLoadsPointsAndSavedChoicesAndSignsIn()
    {
        Game game = new Game().Money(1234).Pref("cheated", 1).Pref("imperialUnits", 1).Pref("fbClicked", 1).Pref("levelsQualitySettings", 2);
        game.Saved(() => PlayerPrefs.SetFloat("musicVol", 0.3f));
        string output = Play(game, "show Points\nshow CheatSign\nshow UnitsText\nshow PlateInput\nshow MENU_CONTROLLER\nshow MenuCamera\nshow CookieCanvas\nshow FacebookButton\nshow TwitterButton\nshow HighWater\nshow QualityButtonText\nshow ControlsText");
        Sees(output, "Points", "text \"Points: 1234\"");
        Sees(output, "CheatSign", ": active");
        Sees(output, "UnitsText", "\"Imperial\"");
        Sees(output, "PlateInput", "\"player\"");
        Sees(output, "MENU_CONTROLLER", "playing at volume 0.30");
        Sees(output, "MenuCamera", "disabled [Bloom, ScreenSpaceAmbientObscurance, ScreenSpaceAmbientOcclusion, DepthOfField]");
        Sees(output, "CookieCanvas", ": active");
        Sees(output, "FacebookButton", "not interactable");
        Sees(output, "TwitterButton", ", interactable");
        Sees(output, "HighWater", ": active");
        Sees(output, "QualityButtonText", "\"HIGH\"");
        Sees(output, "ControlsText", "\"Buttons\"");
        Assert.Contains("Ads: banner loaded", output);
        Assert.Contains("Play Games: signed in", output);
        Assert.Equal("0", game.Stored("cheated"));
        Assert.Equal("1", game.Stored("FirstStart"));
    }

    [Fact]
    public void CarouselShowsTheSavedVehicleAndStepsWithNamePriceLockAndUpgrades()
    {
        Game game = new Game().Pref("selectedVehicle", 2).Pref("landRoverBought", 1);
        string output = Play(game, "show VehicleName\nshow LockedCanvas\nshow Ranger\nshow LandRover\nclick NextButton nextVehicle\nshow LockedCanvas\nshow EngineUpgradedBar\n"
            + "click PreviousButton previousVehicle\nclick PreviousButton previousVehicle\nshow VehicleName\nshow CostsText\nshow Baja\nshow RallyCarOne");
        string boot = Before(output, "click NextButton nextVehicle");
        Sees(boot, "VehicleName", "\"DRAGGER 4x4\"");
        Sees(boot, "LockedCanvas", ": hidden");
        Sees(boot, "Ranger", ": hidden");
        Sees(boot, "LandRover", ": active, pos (3.21, 6.30, -7.28)");
        Sees(output, "LockedCanvas", ": active");
        Sees(output, "EngineUpgradedBar", "size (135.00, 33.84)");
        Sees(output, "VehicleName", "\"BAJA\"");
        Sees(output, "CostsText", "\"Costs: 3500\"");
        Sees(output, "Baja", ": active, pos (3.21, 6.30, -7.28)");
        Sees(output, "RallyCarOne", ": hidden");
    }

    [Fact]
    public void BuyingAVehicleSpendsItsPriceAndUnlocksItForGood()
    {
        Game game = new Game().Money(5000);
        string output = Play(game, "click NextButton nextVehicle\nclick BuyButton toBuy\nshow Points\nshow LockedCanvas");
        Sees(output, "Points", "\"Points: 1500\"");
        Sees(output, "LockedCanvas", ": hidden");
        Assert.Equal("1", game.Stored("bajaBought"));
        output = Play(game, "click NextButton nextVehicle\nshow Points\nshow LockedCanvas");
        Sees(output, "Points", "\"Points: 1500\"");
        Sees(output, "LockedCanvas", ": hidden");
    }

    [Fact]
    public void ColourButtonsRepaintTheShownVehicleAndSaveItsChoice()
    {
        Game game = new Game().Pref("carMatRanger", 2);
        string output = Play(game, "show RangerBody\nclick ColorChange upColor\nclick NextButton nextVehicle\nclick ColorChange upColor\nshow RangerBody\nshow BajaBody");
        Sees(Before(output, "click ColorChange upColor"), "RangerBody", "material Green");
        Sees(output, "RangerBody", "material Black");
        Sees(output, "BajaBody", "material Blue");
        Assert.Equal("3", game.Stored("carMatRanger"));
        Assert.Equal("1", game.Stored("carMatBaja"));
    }

    [Fact]
    public void UpgradesCostPointsRaiseThePowerBarsAndStaySaved()
    {
        Game game = new Game().Money(5000);
        string output = Play(game, "click MENU_CONTROLLER showHideUpgradeCanvas\nshow UpgradeCanvas\nclick MENU_CONTROLLER buyEngineUpgrade\nclick MENU_CONTROLLER buyDownforceUpgrade\n"
            + "show Points\nshow EngineLevel\nshow EnginePrice\nshow EngineUpgradedBar\nshow EnginePowerBar\nshow DownforceLevel\nshow DownforceUpgradedBar");
        Sees(output, "UpgradeCanvas", ": active");
        Sees(output, "Points", "\"Points: 4000\"");
        Sees(output, "EngineLevel", "\"1/3\"");
        Sees(output, "EnginePrice", "\"1000p\"");
        Sees(output, "EngineUpgradedBar", "size (100.00, 33.84)");
        Sees(output, "EnginePowerBar", "size (90.00, 33.84)");
        Sees(output, "DownforceLevel", "\"1/3\"");
        Sees(output, "DownforceUpgradedBar", "scale (0.67, 1.00, 0.00)");
        Assert.Equal("1", game.Stored("RangerengineUpgradeLevel"));
        Assert.Equal("1", game.Stored("RangerdownforceUpgradeLevel"));
        Sees(Play(game, "show EngineLevel"), "EngineLevel", "\"1/3\"");
    }

    [Fact]
    public void StartTurnsTheCameraToTheLevelsAndBackTurnsItBack()
    {
        Game game = new Game().Pref("FirstStart", 1);
        string output = Play(game, "click MENU_CONTROLLER showHideUpgradeCanvas\nclick StartButton startGame\nshow MenuCamera\nshow UpgradeCanvas\nwait 3\nshow MenuCamera\nclick BackToVehicles backToVeh\nshow MenuCamera");
        Sees(Before(output, "wait 3"), "MenuCamera", "enabled [Camera, AudioListener, rotateCamera,");
        Sees(output, "UpgradeCanvas", ": hidden");
        Sees(Before(output, "click BackToVehicles backToVeh"), "MenuCamera", "disabled [rotateCamera,");
        Sees(output, "MenuCamera", "enabled [Camera, AudioListener, rotateCamera,");
    }

    [Fact]
    public void LevelsShowTheirBestTimeAndALockedOneIsBoughtForPoints()
    {
        Game game = new Game().Money(6000).Pref("bestTimeCanyon", 3725);
        string output = Play(game, "click LevelCanyon openSelectedLevel\nshow BestTimeText\nshow StartLevelButton\nshow UnlockButton\nclick CancelButton canselBuyingLevel\nshow CancelButton\n"
            + "click LevelCanyon openSelectedLevel\nclick UnlockButton toBuy\nshow Points\nshow CanyonPadlock\nshow UnlockButton\nclick LevelSandRacer openSelectedLevel\nshow LevelNameText\nshow BestTimeText\nshow StartLevelButton");
        string offer = Before(output, "click CancelButton canselBuyingLevel");
        Sees(offer, "BestTimeText", "\"Best: 01:02:05\"");
        Sees(offer, "StartLevelButton", "not interactable");
        Sees(offer, "UnlockButton", ": active");
        Sees(output, "CancelButton", ": hidden");
        Sees(output, "Points", "\"Points: 1000\"");
        Sees(output, "CanyonPadlock", ": hidden");
        Sees(output, "UnlockButton", ": hidden");
        Sees(output, "LevelNameText", "\"Dunes\"");
        Sees(output, "BestTimeText", "\"Best: -- : -- : --\"");
        Sees(output, "StartLevelButton", ", interactable");
        Assert.Equal("1", game.Stored("levelCanyonbought"));
        Sees(Play(game, "show CanyonPadlock"), "CanyonPadlock", ": hidden");
    }

    [Fact]
    public void LapButtonsChangeAndSaveTheLapCount()
    {
        Game game = new Game().Pref("numOfLaps", 4);
        string output = Play(game, "show LapsText\nclick LevelInfo upLaps\nclick LevelInfo upLaps\nclick LevelInfo downLaps\nshow LapsText");
        Sees(Before(output, "click LevelInfo upLaps"), "LapsText", "\"4\"");
        Sees(output, "LapsText", "\"5\"");
        Assert.Equal("5", game.Stored("numOfLaps"));
    }

    [Fact]
    public void StartingDunesShowsTheLoadingCanvasHidesTheBannerAndOpensSandRacer()
    {
        string output = Play(new Game(), "click LevelInfo startLevel\nshow LoadingCanvas\nwait 0.1");
        Sees(output, "LoadingCanvas", "enabled [Canvas]");
        Assert.Contains("Ads: banner hidden", output);
        Assert.Contains("Scene loaded: SandRacer", Game.After(output, "wait 0.1"));
    }

    [Fact]
    public void LeaderboardsReportEachSavedBestTimeInMillisecondsAndClose()
    {
        Game game = new Game().Pref("bestTimeDunes", 75).Pref("bestTimeSnow", 3725);
        string output = Play(game, "click LevelInfo showHideLeaderboards\nclick Leaderboards hideLeaderboards\nshow Leaderboards\nshow LevelSelection");
        Assert.Contains("Play Games: score 75000 reported to boardDunes", output);
        Assert.Contains("Play Games: score 3725000 reported to boardSnow", output);
        Assert.DoesNotContain("boardCanyon", output);
        Assert.Contains("Play Games: leaderboards", output);
        Sees(output, "Leaderboards", ": hidden");
        Sees(output, "LevelSelection", ": active");
    }

    [Fact]
    public void SettingsScreenLoadsSavedOptionsSwitchesTabsAndSavesThePlateOnClose()
    {
        Game game = new Game().Pref("invertY", 1).Pref("useController", 1).Pref("controllerType", 1);
        game.Saved(() => PlayerPrefs.SetFloat("musicVol", 0.3f));
        string output = Play(game, "click MENU_CONTROLLER showHideUpgradeCanvas\n" + Settings("show UpgradeCanvas\nshow InvertYToggle\nshow InvertXToggle\nshow ControllerTypeText\nshow ControllerTypeButton\nshow MusicVolSlider\n"
            + "click SettingsCanvas showSoundSettings\nshow SoundSettings\nshow GeneralSettings\nclick SettingsCanvas showControllerTypeSettings\nset PlateInput RACER1\nclick MENU_CONTROLLER hideSettingsCanvas\nshow JoystickInfoCanvas\n"
            + "click MENU_CONTROLLER hideSettingsCanvas\nshow SettingsCanvas\nclick SettingsButton toSettingsCanvas\nshow MenuCamera\nshow SettingsCanvas\nclick SettingsButton returnFromSettingsCanvas\nshow SettingsCanvas"));
        Sees(output, "UpgradeCanvas", ": hidden");
        Sees(output, "InvertYToggle", ", on");
        Sees(output, "InvertXToggle", ", off");
        Sees(output, "ControllerTypeText", "\"Joystick\"");
        Sees(output, "ControllerTypeButton", ", interactable");
        Sees(output, "MusicVolSlider", "value 0.3");
        Sees(output, "SoundSettings", ": active");
        Sees(output, "GeneralSettings", ": hidden");
        Sees(output, "JoystickInfoCanvas", ": hidden");
        Sees(Before(output, "click SettingsButton toSettingsCanvas"), "SettingsCanvas", ": hidden");
        Sees(Before(output, "click SettingsButton returnFromSettingsCanvas"), "SettingsCanvas", ": active");
        Sees(output, "MenuCamera", "enabled [Camera, AudioListener, rotateCamera,");
        Sees(output, "SettingsCanvas", ": hidden");
        Assert.Equal("RACER1", game.Stored("licensePlateText"));
    }

    /// <summary>
    /// With nothing saved the quality reads LOW, as SplashScreen and LODWater have it.
    /// </summary>
    [Fact]
    public void GraphicsQualityEffectsResolutionAndWaterAreSwitchedAndSaved()
    {
        Game game = new Game().Pref("FirstStart", 1);
        string effects = "setAntialiasing setBloom setAmbientObscurance setAmbientOcclusion setColorCorrectionCurves setEdgeDetection setDOF setMotionBlur";
        string output = Play(game, Settings("show QualityText\nclick SettingsCanvas setQuality\nshow MenuCamera\nclick SettingsCanvas setQuality\nshow QualityText\n"
            + string.Concat(effects.Split(' ').Select(e => "click SettingsCanvas " + e + "\n")) + "show MenuCamera\nshow BloomText\nshow DepthOfFieldText\n"
            + "set ResolutionDropdown 1\nclick QualityButton cheangeLevelQuality\nshow QualityButtonText\nshow HighWater\nshow LowWater"));
        Sees(Before(output, "click SettingsCanvas setQuality"), "QualityText", "\"LOW\"");
        Sees(Before(output, "click SettingsCanvas setAntialiasing"), "MenuCamera", "disabled [rotateCamera, Bloom, ScreenSpaceAmbientObscurance, ScreenSpaceAmbientOcclusion, EdgeDetection, DepthOfField]");
        Sees(output, "QualityText", "\"HIGH\"");
        Sees(output, "MenuCamera", "disabled [rotateCamera, Antialiasing, Bloom, ColorCorrectionCurves, EdgeDetection]");
        Sees(output, "BloomText", "\"Off\"");
        Sees(output, "DepthOfFieldText", "\"On\"");
        Sees(output, "QualityButtonText", "\"HIGH\"");
        Sees(output, "HighWater", ": active");
        Sees(output, "LowWater", ": hidden");
        string[] saved = { "antialiasingOn", "0", "bloomOn", "0", "ambientObscuranceOn", "1", "ambientOcclusionOn", "1", "colorCorrectionCurvesOn", "0", "edgeDetectionOn", "0",
            "depthOfFieldOn", "1", "motionBlurOn", "1", "levelsQualitySettings", "2", "selectedRes", "1", "screenWidth", "1280", "screenHeight", "720" };
        for (int i = 0; i < saved.Length; i += 2)
        {
            Assert.Equal(saved[i + 1], game.Stored(saved[i]));
        }
    }

    [Fact]
    public void VolumeSlidersSaveAndMusicIsHeardAtOnce()
    {
        Game game = new Game();
        string output = Play(game, Settings("set MusicVolSlider 0.2\nset OtherVolSlider 0.3\nset EngineVolSlider 0.4\nshow MENU_CONTROLLER"));
        Sees(output, "MENU_CONTROLLER", "volume 0.20");
        Assert.Equal("0.2", game.Stored("musicVol"));
        Assert.Equal("0.3", game.Stored("otherVol"));
        Assert.Equal("0.4", game.Stored("engineVolSliver"));
        Sees(Play(game, "show MENU_CONTROLLER"), "MENU_CONTROLLER", "volume 0.20");
    }

    [Fact]
    public void ControlOptionsAreSavedFromTheirControls()
    {
        Game game = new Game();
        string toggles = "InvertXToggle InvertYToggle FollowWhenFallenToggle SeeGroundToggle RotateTowardsPlayerToggle HoldShiftToRunToggle UseControllerToggle";
        string output = Play(game, Settings("set SensitivitySlider 15\nset WheelSizeSlider 1.5\nset ShowPickupAnimToggle off\n" + string.Concat(toggles.Split(' ').Select(t => "set " + t + " on\n"))
            + "click SettingsCanvas changeControllerType\nclick SettingsButton changeControllerType\nclick MENU_CONTROLLER changeUnits\n"
            + "show Terrain\nshow Ground\nshow ControllerTypeButton\nshow ControllerTypeText\nshow ControlsText\nshow UnitsText"));
        Sees(output, "Terrain", ": active");
        Sees(output, "Ground", ": hidden");
        Sees(output, "ControllerTypeButton", ", interactable");
        Sees(output, "ControllerTypeText", "\"Joystick\"");
        Sees(output, "ControlsText", "\"Tilt\"");
        Sees(output, "UnitsText", "\"Imperial\"");
        string[] saved = { "sensitivitySettings", "15", "WheelSize", "1.5", "showPickupAnim", "0", "invertX", "1", "invertY", "1", "followPlayerOnFall", "1", "seeTerrain", "1",
            "rotateTowardsPlayer", "1", "holdShiftToRun", "1", "useController", "1", "controllerType", "1", "platformControlls", "2", "imperialUnits", "1" };
        for (int i = 0; i < saved.Length; i += 2)
        {
            Assert.Equal(saved[i + 1], game.Stored(saved[i]));
        }
    }

    [Fact]
    public void AKeyIsRemappedByThePlayersPressAndEscapeCancels()
    {
        Game game = new Game();
        string keys = Settings("click SettingsCanvas showKeysSettings\nwait 0.1\n");
        string output = Play(game, keys + "click KeyForward changeKey\nshow KeyForwardText\nkey Q\nclick KeyLeft changeKey\nkey Escape\nshow KeyForwardText\nshow KeyLeftText");
        Sees(Before(output, "key Q"), "KeyForwardText", "\"...\"");
        Sees(output, "KeyForwardText", "\"Q\"");
        Sees(output, "KeyLeftText", "\"A\"");
        Assert.Equal("Q", game.Stored("Forward"));
        Assert.Null(game.Stored("Left"));
        Sees(Play(game, keys + "show KeyForwardText"), "KeyForwardText", "\"Q\"");
    }

    [Fact]
    public void CookieRatingAndInfoScreensOpenAndClose()
    {
        Game game = new Game().Pref("gameStartCount", 3);
        string output = Play(game, "show CookieCanvas\nshow RatingCanvas\nclick CookieOkButton returnFromCookiesScreen\nclick RateButton rateMyGame\nclick RateButton hideRatingCanvas\n"
            + "click InfoButton viewGameInfo\nshow InfoCanvas\nclick InfoButton returnFromInfoScreen\nshow CookieCanvas\nshow RatingCanvas\nshow InfoCanvas");
        string boot = Before(output, "click CookieOkButton returnFromCookiesScreen");
        Sees(boot, "CookieCanvas", ": active");
        Sees(boot, "RatingCanvas", ": active");
        Sees(Before(output, "click InfoButton returnFromInfoScreen"), "InfoCanvas", ": active");
        Sees(output, "CookieCanvas", ": hidden");
        Sees(output, "RatingCanvas", ": hidden");
        Sees(output, "InfoCanvas", ": hidden");
        Assert.Contains("Application: open https://play.google.com/store/apps/details?id=com.example.game", output);
        Assert.Equal("6", game.Stored("gameStartCount"));
    }

    /// <summary>
    /// The rewards are kept through ZPlayerPrefs, so the balance survives a restart.
    /// </summary>
    [Fact]
    public void SharingPaysOncePerNetworkAndTheRewardSurvivesARestart()
    {
        Game game = new Game();
        string output = Play(game, "click FacebookButton shareOnFacebook\nclick TwitterButton shareOnTwitter\nclick GooglePlusButton shareOnGooglePlus\nclick FacebookButton shareOnFacebook\nshow Points");
        Assert.Contains("Application: open http://www.facebook.com/sharer/sharer.php?u=play.google.com", output);
        Assert.Contains("Application: open http://twitter.com/intent/tweet?text=", output);
        Assert.Contains("Application: open https://plus.google.com/share?url=https://play.google.com", output);
        Assert.Contains("FacebookButton cannot be clicked", output);
        Sees(output, "Points", "\"Points: 5000\"");
        output = Play(game, "show Points\nshow FacebookButton\nshow TwitterButton\nshow GooglePlusButton");
        Sees(output, "Points", "\"Points: 5000\"");
        Sees(output, "FacebookButton", "not interactable");
        Sees(output, "TwitterButton", "not interactable");
        Sees(output, "GooglePlusButton", "not interactable");
    }

    [Fact]
    public void BillboardOpensItsLinkExceptOnIPhoneAndExitQuits()
    {
        Game game = new Game();
        string output = Play(game, "click Billboard openGPSspeedometer\nclick ExitButton quitGame");
        Assert.Contains("Application: open https://play.google.com/store/apps/details?id=com.example.gpsspeedometer", output);
        Assert.Contains("Application: quit", output);
        Sees(game.Play("platform IPhonePlayer\nwait 4\nshow Billboard"), "Billboard", ": hidden");
    }

    [Fact]
    public void TooFewPointsBuyNeitherVehicleNorLevel()
    {
        Game game = new Game().Money(3000);
        string output = Play(game, "click NextButton nextVehicle\nclick BuyButton toBuy\nclick LevelCanyon openSelectedLevel\nclick UnlockButton toBuy\n"
            + "show Points\nshow LockedCanvas\nshow CanyonPadlock\nshow UnlockButton\nshow StartLevelButton");
        Sees(output, "Points", "\"Points: 3000\"");
        Sees(output, "LockedCanvas", ": active");
        Sees(output, "CanyonPadlock", ": active");
        Sees(output, "UnlockButton", ": active");
        Sees(output, "StartLevelButton", "not interactable");
        Assert.Null(game.Stored("bajaBought"));
        Assert.Null(game.Stored("levelCanyonbought"));
    }

    [Fact]
    public void ColourStopsAtBothEndsOfTheList()
    {
        Game game = new Game();
        string up = string.Concat(Enumerable.Repeat("click ColorChange upColor\n", 4));
        string output = Play(game, "click ColorChange downColor\nshow RangerBody\n" + up + "show RangerBody");
        Sees(Before(output, "click ColorChange upColor"), "RangerBody", "material Red");
        Sees(output, "RangerBody", "material Black");
        Assert.Equal("3", game.Stored("carMatRanger"));
    }

    [Fact]
    public void LapCountStaysBetweenOneAndTen()
    {
        Game game = new Game().Pref("numOfLaps", 10);
        string down = string.Concat(Enumerable.Repeat("click LevelInfo downLaps\n", 10));
        string output = Play(game, "click LevelInfo upLaps\nshow LapsText\n" + down + "show LapsText");
        Sees(Before(output, "click LevelInfo downLaps"), "LapsText", "\"10\"");
        Sees(output, "LapsText", "\"1\"");
        Assert.Equal("1", game.Stored("numOfLaps"));
    }

    [Fact]
    public void AKeyAlreadyShownIsRefused()
    {
        Game game = new Game();
        string output = Play(game, Settings("click SettingsCanvas showKeysSettings\nwait 0.1\nclick KeyForward changeKey\nkey S\nshow KeyForwardText\nshow DuplicateMessage\nshow DuplicateKeyText\n"
            + "click KeysComparer duplicateMessageHide\nshow DuplicateMessage"));
        Sees(output, "KeyForwardText", "\"W\"");
        Sees(Before(output, "click KeysComparer duplicateMessageHide"), "DuplicateMessage", ": active");
        Sees(output, "DuplicateKeyText", "\"[S]\"");
        Sees(output, "DuplicateMessage", ": hidden");
        Assert.Null(game.Stored("Forward"));
    }

    [Fact]
    public void AnUpgradeStopsAtLevelThree()
    {
        Game game = new Game().Money(10000);
        string output = Play(game, string.Concat(Enumerable.Repeat("click MENU_CONTROLLER buyEngineUpgrade\n", 4)) + "show Points\nshow EngineLevel\nshow EngineUpgradedBar");
        Sees(output, "Points", "\"Points: 7000\"");
        Sees(output, "EngineLevel", "\"3/3\"");
        Sees(output, "EngineUpgradedBar", "size (120.00, 33.84)");
        Assert.Equal("3", game.Stored("RangerengineUpgradeLevel"));
    }

    [Fact]
    public void ALockedVehicleDoesNotStart()
    {
        Game game = new Game().Pref("FirstStart", 1);
        string output = Play(game, "click MENU_CONTROLLER showHideUpgradeCanvas\nclick NextButton nextVehicle\nclick StartButton startGame\nshow MenuCamera\nshow UpgradeCanvas");
        Sees(output, "MenuCamera", "disabled [rotateCamera,");
        Sees(output, "UpgradeCanvas", ": active");
    }
}

/// <summary>
/// Job 20 has no button: code calls the Steam leaderboard row, so the test calls it on the menu's
/// row in-process.
/// </summary>
public class MenuSteamRowTests
{
    [Fact]
    public void SteamRowShowsAnEntryAsHoursMinutesSecondsAndResetsToDashes()
    {
        lock (typeof(Game))
        {
            Environment.SetEnvironmentVariable("PLAYERPREFS_FILE", Path.GetTempFileName());
            Scenes.Register();
            SceneManager.LoadNow(1);
            Engine.Frame();
            ESL_LeaderboardEntryUI row = Engine.Find("LeaderboardEntry", true).GetComponent<ESL_LeaderboardEntryUI>();
            row.Initialize(new ESL_LeaderboardEntry("ann", "3725", 1));
            Assert.Equal(new[] { "1", "ann", "01:02:05" }, new[] { row.RankText.text, row.PlayerNameText.text, row.ScoreText.text });
            row.Initialize("bob", 2, "59");
            Assert.Equal(new[] { "2", "bob", "00:00:59" }, new[] { row.RankText.text, row.PlayerNameText.text, row.ScoreText.text });
            row.Reset();
            Assert.Equal(new[] { "-", "-", "-" }, new[] { row.RankText.text, row.PlayerNameText.text, row.ScoreText.text });
        }
    }
}
