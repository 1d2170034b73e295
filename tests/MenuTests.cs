// The menu's jobs (2 to 19 of JOBS.md) played through the start, then the rules they rest on.
using System.Linq;
using UnityEngine;
using Xunit;


/// <summary>
/// Each test builds a Game with saved prefs or money, plays a command script from the garage, and
/// then checks two things: the printed state of named objects and the prefs stored afterwards. The
/// helpers above the tests assemble the scripts and slice the output.
/// </summary>
public class MenuTests
{
    /// <summary>
    /// Boots to the garage (past the first launch's cookie screen), then plays the commands; no
    /// script may throw on the way.
    /// </summary>
    static string Play(Game game, string commands)
    {
        // Garage goes in front of every script, so the test's own commands only run once the
        // cookie screen has been dismissed.
        string output = game.Play(Garage + commands);
        // Any output that mentions Exception fails the test here, before the caller's own checks
        // run.
        Assert.DoesNotContain("Exception", output);
        return output;
    }

    /// <summary>
    /// Every part must appear as a substring of the one line that Game.Shown returns. Fragments
    /// such as ": active" or ", interactable" therefore check only the piece of state a test cares
    /// about. Where a name is shown more than once, the tests pass Before(...) to check an earlier
    /// show and the whole output to check a later one.
    /// </summary>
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
        // The cut is made at the first echo of "> command\n". Because the newline is part of the
        // match, "wait 3" cannot match a longer command such as "wait 30". If the command was
        // never typed, IndexOf returns -1 and Substring throws.
        return output.Substring(0, output.IndexOf("> " + command + "\n"));
    }

    /// <summary>
    /// Whether each key (then its value) is saved so.
    /// </summary>
    static void Saved(Game game, params string[] keysAndValues)
    {
        // The arguments are read in key, value pairs. An odd count makes keysAndValues[i + 1]
        // index past the end. Values are compared as text, so "1.5" and "1280" must match exactly
        // as stored.
        for (int i = 0; i < keysAndValues.Length; i += 2)
        {
            Assert.Equal(keysAndValues[i + 1], game.Stored(keysAndValues[i]));
        }
    }

    /// <summary>
    /// The waits let the first launch's cookie screen come up before CookieOkButton is clicked, and
    /// let it close afterwards.
    /// </summary>
    public const string Garage = "wait 4\nclick CookieOkButton\nwait 1.5\n";

    /// <summary>
    /// Start turns the camera from the garage to the level selection.
    /// </summary>
    public const string ToLevels = "click StartButton\nwait 3\n";

    static string Settings(string commands)
    {
        // The settings button is clicked, then a 2 s wait, and only then do the given commands run
        // against the settings screen.
        return "click SettingsButton\nwait 2\n" + commands;
    }

    [Fact]
    public void MenuStartLoadsPointsAndSavedChoicesAndSignsIn()
    {
        // Saved flags for cheating, imperial units, the Facebook share and quality level 2 are
        // read at start. The asserts further down show them as the cheat sign, "Imperial", a
        // disabled Facebook button and "HIGH".
        Game game = new Game().Money(1234).Pref("cheated", 1).Pref("imperialUnits", 1).Pref("fbClicked", 1).Pref("levelsQualitySettings", 2);
        // The music volume is saved as a float through PlayerPrefs because it is a fraction, which
        // Pref's int values in this file cannot express.
        game.Saved(() => PlayerPrefs.SetFloat("musicVol", 0.3f));
        string output = Play(game, "show Points\nshow CheatSign\nshow UnitsText\nshow PlateInput\nshow MENU_CONTROLLER\nshow MenuCamera\nshow FacebookButton\nshow TwitterButton\nshow HighWater\nshow QualityButtonText\nshow ControlsText");
        Sees(output, "Points", "text \"Points: 1234\"");
        Sees(output, "CheatSign", ": active");
        Sees(output, "UnitsText", "\"Imperial\"");
        Sees(output, "PlateInput", "\"player\"");
        Sees(output, "MENU_CONTROLLER", "playing at volume 0.30");
        Sees(output, "MenuCamera", "disabled [rotateCamera, Bloom, ScreenSpaceAmbientObscurance, ScreenSpaceAmbientOcclusion, DepthOfField]");
        // Only the Facebook share is marked as used, so its button is disabled while the Twitter
        // button stays interactable.
        Sees(output, "FacebookButton", "not interactable");

        Sees(output, "TwitterButton", ", interactable");
        Sees(output, "HighWater", ": active");
        Sees(output, "QualityButtonText", "\"HIGH\"");
        Sees(output, "ControlsText", "\"Buttons\"");
        Assert.Contains("Ads: banner loaded", output);
        Assert.Contains("Play Games: signed in", output);
        // The saved cheat flag turns CheatSign on and is then stored back as "0", and FirstStart
        // is set to "1" on this boot.
        Assert.Equal("0", game.Stored("cheated"));
        Assert.Equal("1", game.Stored("FirstStart"));
    }

    [Fact]
    public void CarouselShowsTheSavedVehicleAndStepsWithNamePriceLockAndUpgrades()
    {
        // Saved index 2 is the bought Land Rover, named "DRAGGER 4x4". Next moves to index 3,
        // which is locked, and two clicks of Previous land on index 1, the Baja, at 3500.
        Game game = new Game().Pref("selectedVehicle", 2).Pref("landRoverBought", 1);
        string output = Play(game, "show VehicleName\nshow LockedCanvas\nshow Ranger\nshow LandRover\nclick NextButton\nshow LockedCanvas\nshow EngineUpgradedBar\n"
            + "click PreviousButton\nclick PreviousButton\nshow VehicleName\nshow CostsText\nshow Baja\nshow RallyCarOne");
        // Before cuts the output at the first Next click, so these shows are the state right after
        // boot.
        string boot = Before(output, "click NextButton");
        Sees(boot, "VehicleName", "\"DRAGGER 4x4\"");
        Sees(boot, "LockedCanvas", ": hidden");
        Sees(boot, "Ranger", ": hidden");
        // The shown vehicle stands at the carousel position, and the Baja later appears at the
        // same spot.
        Sees(boot, "LandRover", ": active, pos (3.21, 6.30, -7.28)");
        Sees(output, "LockedCanvas", ": active");
        Sees(output, "EngineUpgradedBar", "size (135.00, 33.84)");
        Sees(output, "VehicleName", "\"BAJA\"");
        Sees(output, "CostsText", "\"Costs: 3500\"");
        Sees(output, "Baja", ": active, pos (3.21, 6.30, -7.28)");
        Sees(output, "RallyCarOne", ": hidden");

        // Whichever vehicle is saved, it alone is shown, at the price the carousel charges.
        foreach (int saved in new[] { 0, 3, 6 })
        {
            // With any saved index other than the Baja's 1, the Baja model stays hidden.
            output = Play(new Game().Pref("selectedVehicle", saved), "show Baja\nshow CostsText");
            Sees(output, "Baja", ": hidden");
        }
        // Only the last pass, saved index 6, is checked for its price, 45000.
        Sees(output, "CostsText", "\"Costs: 45000\"");
    }

    [Fact]
    public void BuyingAVehicleSpendsItsPriceAndUnlocksItForGood()
    {
        Game game = new Game().Money(5000);
        // With 5000 points, buying the Baja at 3500 leaves 5000 - 3500 = 1500.
        string output = Play(game, "click NextButton\nclick BuyButton\nshow Points\nshow LockedCanvas");
        Sees(output, "Points", "\"Points: 1500\"");
        Sees(output, "LockedCanvas", ": hidden");
        Assert.Equal("1", game.Stored("bajaBought"));
        // A second Play on the same game boots again. The balance stays 1500 and the Baja stays
        // unlocked, so the purchase was saved and is not charged twice.
        output = Play(game, "click NextButton\nshow Points\nshow LockedCanvas");
        Sees(output, "Points", "\"Points: 1500\"");
        Sees(output, "LockedCanvas", ": hidden");
    }

    [Fact]
    public void ColourButtonsRepaintTheShownVehicleAndSaveItsChoice()
    {
        // Saved colour 2 shows Green on the Ranger, and one step up gives 3, Black. Next then
        // moves to the Baja, whose own key starts from its default, so one step up stores 1 and
        // shows Blue.
        Game game = new Game().Pref("carMatRanger", 2);
        string output = Play(game, "show RangerBody\nclick ColorUpButton\nclick NextButton\nclick ColorUpButton\nshow RangerBody\nshow BajaBody");
        Sees(Before(output, "click ColorUpButton"), "RangerBody", "material Green");
        Sees(output, "RangerBody", "material Black");
        Sees(output, "BajaBody", "material Blue");
        Assert.Equal("3", game.Stored("carMatRanger"));
        Assert.Equal("1", game.Stored("carMatBaja"));
    }

    [Fact]
    public void UpgradesCostPointsRaiseThePowerBarsAndStaySaved()
    {
        // From 5000 points, one engine upgrade and one downforce upgrade together leave 4000.
        // Levels are stored under the vehicle name followed by the upgrade name, such as
        // RangerengineUpgradeLevel.
        Game game = new Game().Money(5000);
        string output = Play(game, "click UpgradeButton\nshow UpgradeCanvas\nclick EngineUpgrade\nclick DownforceUpgrade\n"
            + "show Points\nshow EngineLevel\nshow EnginePrice\nshow EngineUpgradedBar\nshow EnginePowerBar\nshow DownforceLevel\nshow DownforceUpgradedBar");
        Sees(output, "UpgradeCanvas", ": active");
        Sees(output, "Points", "\"Points: 4000\"");
        Sees(output, "EngineLevel", "\"1/3\"");
        // This is the engine price shown once level 1 has been bought.
        Sees(output, "EnginePrice", "\"1000p\"");
        Sees(output, "EngineUpgradedBar", "size (100.00, 33.84)");
        Sees(output, "EnginePowerBar", "size (90.00, 33.84)");
        Sees(output, "DownforceLevel", "\"1/3\"");
        // The engine bar is checked by its size, while the downforce bar is checked by its scale.
        Sees(output, "DownforceUpgradedBar", "scale (0.67, 1.00, 0.00)");
        Assert.Equal("1", game.Stored("RangerengineUpgradeLevel"));
        Assert.Equal("1", game.Stored("RangerdownforceUpgradeLevel"));
        // A fresh boot reads the saved engine level back as "1/3".
        Sees(Play(game, "show EngineLevel"), "EngineLevel", "\"1/3\"");
    }

    [Fact]
    public void StartTurnsTheCameraToTheLevelsAndBackTurnsItBack()
    {
        Game game = new Game().Pref("FirstStart", 1);
        // The camera is shown twice, once while turning (before the 3 s wait) and once after it
        // arrives. Back then turns it to the garage again.
        string output = Play(game, "click UpgradeButton\nclick StartButton\nshow MenuCamera\nshow UpgradeCanvas\nwait 3\nshow MenuCamera\nclick BackToVehicles\nshow MenuCamera");
        // During the turn rotateCamera is enabled; once the camera has arrived, rotateCamera is
        // disabled.
        Sees(Before(output, "wait 3"), "MenuCamera", "enabled [Camera, AudioListener, rotateCamera,");
        Sees(output, "UpgradeCanvas", ": hidden");
        Sees(Before(output, "click BackToVehicles"), "MenuCamera", "disabled [rotateCamera,");
        Sees(output, "MenuCamera", "enabled [Camera, AudioListener, rotateCamera,");
    }

    [Fact]
    public void LevelsShowTheirBestTimeAndALockedOneIsBoughtForPoints()
    {
        // A saved best of 3725 seconds reads as 01:02:05, because 3725 = 3600 + 120 + 5.
        Game game = new Game().Money(6000).Pref("bestTimeCanyon", 3725);
        // The first LevelCanyon click offers the unlock. Cancel closes the offer, and the second
        // click unlocks the level.
        string output = Play(game, ToLevels + "click LevelCanyon\nshow BestTimeText\nshow StartLevelButton\nshow UnlockButton\nclick CancelButton\nshow CancelButton\n"
            + "click LevelCanyon\nclick UnlockButton\nshow Points\nshow CanyonPadlock\nshow UnlockButton\nclick LevelSandRacer\nshow LevelNameText\nshow BestTimeText\nshow StartLevelButton");
        string offer = Before(output, "click CancelButton");
        Sees(offer, "BestTimeText", "\"Best: 01:02:05\"");
        Sees(offer, "StartLevelButton", "not interactable");
        Sees(offer, "UnlockButton", ": active");
        Sees(output, "CancelButton", ": hidden");
        // Unlocking Canyon with 6000 points leaves 1000, so it costs 5000.
        Sees(output, "Points", "\"Points: 1000\"");
        Sees(output, "CanyonPadlock", ": hidden");
        Sees(output, "UnlockButton", ": hidden");
        Sees(output, "LevelNameText", "\"Dunes\"");
        // Dunes has no saved best time, so dashes are shown in place of the time.
        Sees(output, "BestTimeText", "\"Best: -- : -- : --\"");
        Sees(output, "StartLevelButton", ", interactable");
        Assert.Equal("1", game.Stored("levelCanyonbought"));
        // This boot has no cookie click; it confirms the unlock was stored and the padlock stays
        // hidden after a restart.
        Sees(game.Play("wait 4\nshow CanyonPadlock"), "CanyonPadlock", ": hidden");
    }

    [Fact]
    public void LapButtonsChangeAndSaveTheLapCount()
    {
        Game game = new Game().Pref("numOfLaps", 4);
        // Starting from 4 laps, up, up and down gives 4 + 1 + 1 - 1 = 5, and 5 is what gets saved.
        string output = Play(game, ToLevels + "show LapsText\nclick LapsUpButton\nclick LapsUpButton\nclick LapsDownButton\nshow LapsText");
        Sees(Before(output, "click LapsUpButton"), "LapsText", "\"4\"");
        Sees(output, "LapsText", "\"5\"");
        Assert.Equal("5", game.Stored("numOfLaps"));
    }

    [Fact]
    public void StartingDunesShowsTheLoadingCanvasHidesTheBannerAndOpensSandRacer()
    {
        // The first StartLevelButton click comes before Start has turned the camera to the levels,
        // so it is rejected as unreachable.
        string output = Play(new Game(), "click StartLevelButton\n" + ToLevels + "click StartLevelButton\nshow LoadingCanvas\nwait 0.1");
        Assert.Contains("StartLevelButton cannot be reached", Before(output, "click StartButton"));
        Sees(output, "LoadingCanvas", "enabled [Canvas]");
        Assert.Contains("Ads: banner hidden", output);
        // The scene load must appear after the 0.1 s wait, not before it.
        Assert.Contains("Scene loaded: SandRacer", Game.After(output, "wait 0.1"));
    }

    [Fact]
    public void LeaderboardsReportEachSavedBestTimeInMillisecondsAndClose()
    {
        // Best times are saved in seconds and reported in milliseconds: 75 becomes 75000 and 3725
        // becomes 3725000. Canyon has no saved time, so nothing is reported to its board.
        Game game = new Game().Pref("bestTimeDunes", 75).Pref("bestTimeSnow", 3725);
        string output = Play(game, ToLevels + "click ShowLeaderboardsButton\nclick CloseLeaderboardsButton\nshow Leaderboards\nshow LevelSelection");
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
        // Because useController is on, the controller type button is interactable, and type 1
        // reads "Joystick". Invert Y is saved on and invert X is left unset, which reads as off.
        Game game = new Game().Pref("invertY", 1).Pref("useController", 1).Pref("controllerType", 1);
        game.Saved(() => PlayerPrefs.SetFloat("musicVol", 0.3f));
        // Opening settings hides the upgrade canvas. The plate is typed as RACER1 and the sound
        // tab is chosen before the script leaves through SettingsBackButton.
        string output = Play(game, "click UpgradeButton\nclick SettingsButton\nshow MenuCamera\nwait 2\nshow UpgradeCanvas\nshow InvertYToggle\nshow InvertXToggle\nshow ControllerTypeText\nshow ControllerTypeButton\n"
            + "show MusicVolSlider\nclick ControllerInfoButton\nset PlateInput RACER1\nclick SoundTab\nshow SoundSettings\nshow GeneralSettings\nclick JoystickInfoBackButton\nshow JoystickInfoCanvas\n"
            + "show SettingsCanvas\nclick SettingsBackButton\nshow SettingsCanvas\nwait 2\nshow MenuCamera");
        Sees(output, "UpgradeCanvas", ": hidden");
        Sees(output, "InvertYToggle", ", on");
        Sees(output, "InvertXToggle", ", off");
        Sees(output, "ControllerTypeText", "\"Joystick\"");
        Sees(output, "ControllerTypeButton", ", interactable");
        Sees(output, "MusicVolSlider", "value 0.3");
        Sees(output, "SoundSettings", ": active");
        Sees(output, "GeneralSettings", ": hidden");
        Sees(output, "JoystickInfoCanvas", ": hidden");
        Sees(Before(output, "click SettingsBackButton"), "SettingsCanvas", ": active");
        // Before cuts at the first "wait 2", which is the one right after SettingsButton. So this
        // is the camera while it turns towards settings, not after the back button.
        Sees(Before(output, "wait 2"), "MenuCamera", "enabled [Camera, AudioListener, rotateCamera,");
        // After leaving settings and waiting 2 s, the camera has stopped at this position with
        // rotateCamera disabled.
        Sees(output, "MenuCamera", "pos (3.00, 7.00, -12.80)", "disabled [rotateCamera,");
        Sees(output, "SettingsCanvas", ": hidden");
        Assert.Equal("RACER1", game.Stored("licensePlateText"));
    }

    /// <summary>
    /// With nothing saved the quality reads LOW, as SplashScreen and LODWater have it.
    /// </summary>
    [Fact]
    public void GraphicsQualityEffectsResolutionAndWaterAreSwitchedAndSaved()
    {
        // Each of the eight effect buttons is clicked once, after two quality clicks have taken
        // the quality to "HIGH". The saved flags therefore end as the inverse of the effects HIGH
        // enables.
        Game game = new Game().Pref("FirstStart", 1);
        // Split turns the names into one "click NameButton" command each, and string.Concat joins
        // them in order.
        string effects = "Antialiasing Bloom AmbientObscurance AmbientOcclusion ColorCorrectionCurves EdgeDetection DepthOfField MotionBlur";
        string output = Play(game, Settings("click VideoTab\nshow QualityText\nclick QualitySettingButton\nshow MenuCamera\nclick QualitySettingButton\nshow QualityText\n"
            + string.Concat(effects.Split(' ').Select(e => "click " + e + "Button\n")) + "show MenuCamera\nshow BloomText\nshow DepthOfFieldText\n"
            + "set ResolutionDropdown 1\nclick SettingsBackButton\nwait 2\nclick QualityButton\nshow QualityButtonText\nshow HighWater\nshow LowWater"));
        Sees(Before(output, "click QualitySettingButton"), "QualityText", "\"LOW\"");
        // Before cuts at the first effect click, so this is the camera after the two quality
        // clicks and before any toggle.
        Sees(Before(output, "click AntialiasingButton"), "MenuCamera", "disabled [rotateCamera, Bloom, ScreenSpaceAmbientObscurance, ScreenSpaceAmbientOcclusion, EdgeDetection, DepthOfField]");
        Sees(output, "QualityText", "\"HIGH\"");
        Sees(output, "MenuCamera", "disabled [rotateCamera, Antialiasing, Bloom, ColorCorrectionCurves, EdgeDetection]");
        Sees(output, "BloomText", "\"Off\"");
        Sees(output, "DepthOfFieldText", "\"On\"");
        Sees(output, "QualityButtonText", "\"HIGH\"");
        Sees(output, "HighWater", ": active");
        Sees(output, "LowWater", ": hidden");
        // Resolution option 1 is saved as index 1 together with 1280 by 720. Quality level 2 is
        // saved as well, and the garage's quality text and water follow it.
        Saved(game, "antialiasingOn", "0", "bloomOn", "0", "ambientObscuranceOn", "1", "ambientOcclusionOn", "1", "colorCorrectionCurvesOn", "0", "edgeDetectionOn", "0",
            "depthOfFieldOn", "1", "motionBlurOn", "1", "levelsQualitySettings", "2", "selectedRes", "1", "screenWidth", "1280", "screenHeight", "720");
    }

    [Fact]
    public void VolumeSlidersSaveAndMusicIsHeardAtOnce()
    {
        Game game = new Game();
        // Each slider writes its own key as soon as it is set, and the music volume reaches
        // MENU_CONTROLLER at once.
        string output = Play(game, Settings("click SoundTab\nset MusicVolSlider 0.2\nset OtherVolSlider 0.3\nset EngineVolSlider 0.4\nshow MENU_CONTROLLER"));
        Sees(output, "MENU_CONTROLLER", "volume 0.20");
        Assert.Equal("0.2", game.Stored("musicVol"));
        Assert.Equal("0.3", game.Stored("otherVol"));
        // The engine volume is stored under engineVolSliver.
        Assert.Equal("0.4", game.Stored("engineVolSliver"));
        // A fresh boot plays the music at the saved 0.20.
        Sees(Play(game, "show MENU_CONTROLLER"), "MENU_CONTROLLER", "volume 0.20");
    }

    [Fact]
    public void ControlOptionsAreSavedFromTheirControls()
    {
        Game game = new Game();
        // Every one of these toggles is set on through the Split and Concat below.
        string toggles = "InvertXToggle InvertYToggle FollowWhenFallenToggle SeeGroundToggle RotateTowardsPlayerToggle UseControllerToggle";
        // ControlsButton is clicked in the garage before settings open, and the scheme then reads
        // "Tilt". In settings, ControllerTypeButton makes the type "Joystick" and UnitsButton
        // makes the units "Imperial".
        string output = Play(game, "click ControlsButton\n" + Settings("set SensitivitySlider 15\nset WheelSizeSlider 1.5\nset ShowPickupAnimToggle off\n" + string.Concat(toggles.Split(' ').Select(t => "set " + t + " on\n"))
            + "click ControllerTypeButton\nclick UnitsButton\n"
            + "show Terrain\nshow Ground\nshow ControllerTypeButton\nshow ControllerTypeText\nshow ControlsText\nshow UnitsText"));
        // With seeTerrain on, Terrain is shown and Ground is hidden.
        Sees(output, "Terrain", ": active");
        Sees(output, "Ground", ": hidden");
        Sees(output, "ControllerTypeButton", ", interactable");
        Sees(output, "ControllerTypeText", "\"Joystick\"");
        Sees(output, "ControlsText", "\"Tilt\"");
        Sees(output, "UnitsText", "\"Imperial\"");
        // The sliders are stored as the text "15" and "1.5". The pickup animation is switched off
        // and so is saved as "0".
        Saved(game, "sensitivitySettings", "15", "WheelSize", "1.5", "showPickupAnim", "0", "invertX", "1", "invertY", "1", "followPlayerOnFall", "1", "seeTerrain", "1",
            "rotateTowardsPlayer", "1", "useController", "1", "controllerType", "1", "platformControlls", "2", "imperialUnits", "1");
    }

    /// <summary>
    /// settingsScript.Start hides the keys tab (and the hold-shift option) in this build, so a
    /// player reaches neither the remapping nor its duplicate check.
    /// </summary>
    [Fact]
    public void TheKeysTabStaysHiddenSoNoKeyIsRemapped()
    {
        Game game = new Game();
        // Clicking the hidden tab, a key button and then pressing Q has no effect. Nothing is
        // stored under "Forward".
        string output = Play(game, Settings("show KeysTab\nclick KeysTab\nclick KeyForward\nkey Q\nshow KeyForwardText"));
        Sees(output, "KeysTab", ": hidden");
        Assert.Contains("KeysTab cannot be reached", output);
        Assert.Contains("KeyForward cannot be reached", output);
        Assert.Null(game.Stored("Forward"));
    }

    [Fact]
    public void CookieRatingAndInfoScreensOpenAndClose()
    {
        // The script skips Garage so the cookie screen can be seen. A saved start count of 3
        // brings up the rating screen next to it.
        Game game = new Game().Pref("gameStartCount", 3);
        string output = game.Play("wait 4\nshow CookieCanvas\nshow RatingCanvas\nclick CookieOkButton\nclick RateNowButton\nclick RateLaterButton\nwait 2\n"
            + "click InfoButton\nshow InfoCanvas\nclick InfoBackButton\nshow CookieCanvas\nshow RatingCanvas\nshow InfoCanvas");
        // Before cuts the output at the cookie click, so these checks see both screens as they are
        // at boot.
        string boot = Before(output, "click CookieOkButton");
        Sees(boot, "CookieCanvas", ": active");
        Sees(boot, "RatingCanvas", ": active");
        Sees(Before(output, "click InfoBackButton"), "InfoCanvas", ": active");
        Sees(output, "CookieCanvas", ": hidden");
        Sees(output, "RatingCanvas", ": hidden");
        Sees(output, "InfoCanvas", ": hidden");
        Assert.Contains("Application: open https://play.google.com/store/apps/details?id=com.example.game", output);
        // After this boot, the stored start count is 6.
        Assert.Equal("6", game.Stored("gameStartCount"));
    }

    /// <summary>
    /// The rewards are kept through ZPlayerPrefs, so the balance survives a restart.
    /// </summary>
    [Fact]
    public void SharingPaysOncePerNetworkAndTheRewardSurvivesARestart()
    {
        Game game = new Game();
        // The second Facebook click finds the button unreachable, so that network pays only once.
        // Three shares take the balance from 0 to 5000.
        string output = Play(game, "click FacebookButton\nclick TwitterButton\nclick GooglePlusButton\nclick FacebookButton\nshow Points");
        Assert.Contains("Application: open http://www.facebook.com/sharer/sharer.php?u=play.google.com", output);
        Assert.Contains("Application: open http://twitter.com/intent/tweet?text=", output);
        Assert.Contains("Application: open https://plus.google.com/share?url=https://play.google.com", output);
        Assert.Contains("FacebookButton cannot be reached", output);
        Sees(output, "Points", "\"Points: 5000\"");
        // A second boot on the same game keeps the 5000 and leaves all three share buttons
        // disabled.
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
        // Clicking the billboard opens its store link, and Exit asks the application to quit.
        string output = Play(game, "click Billboard\nclick ExitButton");
        Assert.Contains("Application: open https://play.google.com/store/apps/details?id=com.example.gpsspeedometer", output);
        Assert.Contains("Application: quit", output);
        // The platform command runs before boot, so on IPhonePlayer the billboard is hidden from
        // the start.
        Sees(game.Play("platform IPhonePlayer\nwait 4\nshow Billboard"), "Billboard", ": hidden");
    }

    [Fact]
    public void TooFewPointsBuyNeitherVehicleNorLevel()
    {
        // 3000 points cover neither the Baja at 3500 nor Canyon at 5000, so both stay locked and
        // no balance is taken.
        Game game = new Game().Money(3000);
        string output = Play(game, "click NextButton\nclick BuyButton\nshow LockedCanvas\nclick PreviousButton\n" + ToLevels + "click LevelCanyon\nclick UnlockButton\n"
            + "show Points\nshow CanyonPadlock\nshow UnlockButton\nshow StartLevelButton\nclick StartLevelButton\nwait 0.1");
        Sees(output, "Points", "\"Points: 3000\"");
        Sees(output, "LockedCanvas", ": active");
        Sees(output, "CanyonPadlock", ": active");
        Sees(output, "UnlockButton", ": active");
        Sees(output, "StartLevelButton", "not interactable");
        Assert.Null(game.Stored("bajaBought"));
        Assert.Null(game.Stored("levelCanyonbought"));
        // Canyon stays locked, so its start button is disabled, the click is rejected and no
        // Canyon scene loads.
        Assert.Contains("StartLevelButton cannot be reached", output);
        Assert.DoesNotContain("Scene loaded: Canyon", output);
    }

    [Fact]
    public void ColourStopsAtBothEndsOfTheList()
    {
        Game game = new Game();
        string up = string.Concat(Enumerable.Repeat("click ColorUpButton\n", 4));
        // Going down from the default stays on Red, the bottom of the list. Four clicks up stop at
        // index 3, Black, one short of the four steps clicked.
        string output = Play(game, "click ColorDownButton\nshow RangerBody\n" + up + "show RangerBody");
        Sees(Before(output, "click ColorUpButton"), "RangerBody", "material Red");
        Sees(output, "RangerBody", "material Black");
        Assert.Equal("3", game.Stored("carMatRanger"));
    }

    [Fact]
    public void LapCountStaysBetweenOneAndTen()
    {
        // From a saved 10, one click up stays at 10. Ten clicks down would reach 0, but the count
        // stops at 1.
        Game game = new Game().Pref("numOfLaps", 10);
        string down = string.Concat(Enumerable.Repeat("click LapsDownButton\n", 10));
        string output = Play(game, ToLevels + "click LapsUpButton\nshow LapsText\n" + down + "show LapsText");
        // Before cuts at the first down click, so this is the count right after the up click.
        Sees(Before(output, "click LapsDownButton"), "LapsText", "\"10\"");
        Sees(output, "LapsText", "\"1\"");
        Assert.Equal("1", game.Stored("numOfLaps"));
    }

    /// <summary>
    /// A hidden control and a value that does not change call no handler.
    /// </summary>
    [Fact]
    public void AHiddenOrUnchangedControlChangesNothing()
    {
        Game game = new Game().Pref("invertX", 1);
        // HoldShiftToRunToggle is hidden and so cannot be reached. InvertXToggle is set on when it
        // is already on, so nothing changes.
        string output = Play(game, Settings("set HoldShiftToRunToggle on\nset InvertXToggle on\nshow InvertXToggle"));
        Assert.Contains("HoldShiftToRunToggle cannot be reached", output);
        Sees(output, "InvertXToggle", ", on");
        // No holdShiftToRun key is written, and invertX keeps its saved "1".
        Assert.Null(game.Stored("holdShiftToRun"));
        Assert.Equal("1", game.Stored("invertX"));
    }

    [Fact]
    public void AnUpgradeStopsAtLevelThree()
    {
        Game game = new Game().Money(10000);
        // Four clicks on the engine upgrade cost 10000 - 7000 = 3000 in all. The fourth click
        // charges nothing and the level stays at 3.
        string output = Play(game, "click UpgradeButton\n" + string.Concat(Enumerable.Repeat("click EngineUpgrade\n", 4))
 + "show Points\nshow EngineLevel\nshow EngineUpgradedBar");
        Sees(output, "Points", "\"Points: 7000\"");
        Sees(output, "EngineLevel", "\"3/3\"");
        Sees(output, "EngineUpgradedBar", "size (120.00, 33.84)");
        Assert.Equal("3", game.Stored("RangerengineUpgradeLevel"));
    }

    [Fact]
    public void ALockedVehicleDoesNotStart()
    {
        Game game = new Game().Pref("FirstStart", 1);
        // Next moves to the locked Baja, so Start neither turns the camera nor hides the upgrade
        // canvas, and the level buttons stay out of reach.
        string output = Play(game, "click UpgradeButton\nclick NextButton\nclick StartButton\nshow MenuCamera\nshow UpgradeCanvas\nwait 3\nclick LevelSandRacer");
        Sees(output, "MenuCamera", "disabled [rotateCamera,");
        Sees(output, "UpgradeCanvas", ": active");
        Assert.Contains("LevelSandRacer cannot be reached", output);
    }
}

/// <summary>
/// Job 20 has no button: the Steam leaderboard package fills the row, and the start's entry
/// command does that package's part.
/// </summary>
public class MenuSteamRowTests
{
    [Fact]
    public void SteamRowShowsAnEntryAsHoursMinutesSecondsAndDashesForNone()
    {
        // With its name, rank and score, the entry command fills the row. Given no arguments, it
        // leaves the row empty.
        string output = new Game().Play("wait 4\nentry LeaderboardEntry ann 1 3725\nshow LeaderboardEntryRank\nshow LeaderboardEntryName\nshow LeaderboardEntryScore\n"
            + "entry LeaderboardEntry\nshow LeaderboardEntryRank\nshow LeaderboardEntryName\nshow LeaderboardEntryScore");
        // Each LeaderboardEntry line gives the text between its first pair of quotes, in show
        // order: rank, name and score of the filled row, then the three dashes of the empty one.
        // The score 3725 reads as 01:02:05.
        Assert.Equal(new[] { "1", "ann", "01:02:05", "-", "-", "-" }, output.Split('\n').Where(l => l.StartsWith("LeaderboardEntry")).Select(l => l.Split('"')[1]));
    }
}
