/*
 * Plays each race job from a fresh boot. Race drives the menu through the garage and level
 * selection to a level's start line and then runs the test's commands; Through builds checkpoint
 * triggers; AssertBalance compares the stored balance. Car and Go are shared with RaceRuleTests,
 * and Race reuses MenuTests' Garage and ToLevels, so a change to the menu flow changes every race
 * test.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// The race jobs (21 to 37), each played from the start: the menu to a level, then the race.
/// </summary>
public class RaceTests
{
    /// <summary>
    /// This is the instance name of the Ranger, the car raced when no other vehicle is saved.
    /// </summary>
    public const string Car = "PlayerRanger(Clone)";
    /// <summary>
    /// The countdown shows 3, 2, 1 and GO a second apart and is hidden by 4 s, so 4.1 s waits until
    /// racing is under way.
    /// </summary>
    public const string Go = "click LEVEL_CONTROLLER startCountdown\nwait 4.1\n";

    /// <summary>
    /// Plays the menu to the level's start line (the garage, Start, the level's button and its
    /// start button), then the commands; no script may throw.
    /// </summary>
    public static string Race(Game game, string commands, string level = "SandRacer", string before = "")
    {
        // before runs ahead of boot so that platform commands take effect from the start. The
        // level is chosen by its button name, for example LevelSandRacer, and the 1 s wait lets
        // the scene load.
        string output = game.Play(before + MenuTests.Garage + MenuTests.ToLevels + "click Level" + level + "\nclick StartLevelButton\nwait 1\n" + commands);
        // This confirms the level actually opened, so a race test never checks menu state by
        // mistake.
        Assert.Contains("Scene loaded: " + level, output);
        Assert.DoesNotContain("Exception", output);
        return output;
    }

    /// <summary>
    /// The car (or rival) through these checkpoints in turn.
    /// </summary>
    public static string Through(string car, params int[] checkpoints)
    {
        // Through(Car, 0, 1) gives "trigger Checkpoint0 PlayerRanger(Clone)\ntrigger Checkpoint1
        // PlayerRanger(Clone)\n", so the argument order is the order the checkpoints are passed.
        return string.Concat(checkpoints.Select(i => "trigger Checkpoint" + i + " " + car + "\n"));
    }

    /// <summary>
    /// Whether the saved balance (kept encrypted by ZPlayerPrefs) is this many points.
    /// </summary>
    internal static void AssertBalance(Game game, int points)
    {
        // A throwaway game is given the expected money, and the first line of its prefs file is
        // split on tabs. Field 1 is the key and field 2 the stored value, so the test never needs
        // the encoded form itself.
        string[] expected = File.ReadAllLines(new Game().Money(points).PrefsFile)[0].Split('\t');
        Assert.Equal(expected[2], game.Stored(expected[1]));
    }

    [Fact]
    public void RaceSetUpPlacesTheSelectedCarWithItsRivalsSettingsAndBrakes()
    {
        // Index 3 is the Rally Car One, bought, at engine level 3 and colour 3. Wheel size and
        // music volume are floats, so they are saved through PlayerPrefs.
        Game game = new Game().Pref("selectedVehicle", 3).Pref("rallyCarOneBought", 1).Pref("RallyCarOneengineUpgradeLevel", 3).Pref("carMatRallyCarOne", 3).Pref("imperialUnits", 1)
            .Saved(() => { PlayerPrefs.SetFloat("WheelSize", 2f); PlayerPrefs.SetFloat("musicVol", 0.2f); });
        string output = Race(game, "wait 0.1\nshow PlayerRallyCarOne(Clone)\nshow CarBody\nshow CarCamera\nshow WheelFL\nshow RivalRallyOne\nshow RivalRallyTwo\nshow PositionText\nshow MphLabel\nshow KmhLabel\nshow SpeedoUnits\nshow SteeringWheel\nshow Music");
        Assert.StartsWith("PlayerRallyCarOne(Clone): active, pos (0.00, 0.00, -20.00)", Game.Shown(output, "PlayerRallyCarOne(Clone)"));
        Assert.Contains("drive force 2666.6667", Game.Shown(output, "PlayerRallyCarOne(Clone)"));
        // Player input stays disabled until the countdown ends.
        Assert.Contains("disabled [VehicleStandardInput", Game.Shown(output, "PlayerRallyCarOne(Clone)"));
        Assert.Contains("material Black", Game.Shown(output, "CarBody"));
        Assert.StartsWith("CarCamera: hidden", Game.Shown(output, "CarCamera"));
        // The wheels are held at brake 40 until GO.
        Assert.Contains("brake 40", Game.Shown(output, "WheelFL"));
        Assert.StartsWith("RivalRallyOne: active", Game.Shown(output, "RivalRallyOne"));
        Assert.StartsWith("RivalRallyTwo: hidden", Game.Shown(output, "RivalRallyTwo"));
        // RallyTwo is hidden, so the count is 5 racers with the player last.
        Assert.Contains("text \"Pos: 5/5\"", Game.Shown(output, "PositionText"));
        Assert.StartsWith("MphLabel: active", Game.Shown(output, "MphLabel"));
        Assert.StartsWith("KmhLabel: hidden", Game.Shown(output, "KmhLabel"));
        Assert.Contains("text \"mph\"", Game.Shown(output, "SpeedoUnits"));
        Assert.Contains("size (302.00, 302.00)", Game.Shown(output, "SteeringWheel"));
        Assert.Contains("playing at volume 0.20", Game.Shown(output, "Music"));
        Assert.Contains("Ads: interstitial loaded", output);
    }

    [Fact]
    public void CountdownCountsToGoThenReleasesRivalsAndPlayer()
    {
        string output = Race(new Game(), "click LEVEL_CONTROLLER startCountdown\nshow CountdownText\nshow CarCamera\nwait 1\nshow CountdownText\nwait 1\nshow CountdownText\nwait 1\nshow CountdownText\nshow RivalRangerFL\nwait 1\nshow CountdownText\nshow RivalRangerFL\nshow RivalRanger\nshow " + Car + "\nshow WheelFL");
        // The five shows read 3, 2 and 1 a second apart, then GO twice: once at 3 s and once at 4
        // s, where the text is hidden but unchanged.
        Assert.Equal(new[] { "\"3\"", "\"2\"", "\"1\"", "\"GO\"", "\"GO\"" }, Game.Shows(output, "CountdownText").Select(l => l.Split("text ")[1].Split(',')[0]));
        Assert.StartsWith("CountdownText: hidden", Game.Shown(output, "CountdownText"));
        Assert.StartsWith("CarCamera: active", Game.Shown(output, "CarCamera"));
        // At 3 s the rival is still braked; by 4 s it is released with brake 0.
        Assert.Contains("brake 40", Game.Shows(output, "RivalRangerFL")[0]);
        Assert.Contains("brake 0", Game.Shown(output, "RivalRangerFL"));
        Assert.Contains("enabled [CarController, CarAudio, CarAIControl, LapsAI, rivalCarVariables]", Game.Shown(output, "RivalRanger"));
        Assert.Contains("VehicleStandardInput", Game.Shown(output, Car).Split("disabled")[0]);
        Assert.Contains("brake 0", Game.Shown(output, "WheelFL"));
        Assert.Contains("Start", Game.After(output, "wait 1"));
    }

    [Fact]
    public void TouchButtonsDriveTheTestVehicles()
    {
        string output = Race(new Game(), "down GasPedal\ndown SteerRight\ndown TouchCarGas\ndown TouchCarLeft\nwait 0.1\nshow TestCarFL\nshow CrossCarFL\nshow TouchCarFL\nup GasPedal\nup SteerRight\nup TouchCarGas\nwait 0.1\nshow TestCarFR\nshow TouchCarFR\nclick PauseButton\ndown GasPedal");
        // GasPedal and SteerRight drive the test car's front wheels.
        Assert.Contains("steer 30, torque 1800, brake 0", Game.Shown(output, "TestCarFL"));
        Assert.Contains("steer 25, torque 625", Game.Shown(output, "CrossCarFL"));
        Assert.Contains("steer -45, torque 2550", Game.Shown(output, "TouchCarFL"));
        Assert.Contains("GAS ON", output);
        Assert.Contains("steer 0, torque 0, brake 0", Game.Shown(output, "TestCarFR"));
        // Once gas is released, the TouchCar's torque is 0 while TouchCarLeft still holds its
        // steer at -45.
        Assert.Contains("steer -45, torque 0", Game.Shown(output, "TouchCarFR"));
        // The pause hides the touch controls, so pressing GasPedal again cannot reach it.
        Assert.Contains("GasPedal cannot be reached", output);
    }

    [Fact]
    public void KeyboardDrivesTheTestVehiclesOnWindows()
    {
        string output = Race(new Game(), "hold W\nwait 1\nshow GuideCar\nhold A\nwait 0.1\nshow TouchCarFL\nshow TestCarFL\nshow CrossCarFL\nshow TouchCarRL", before: "platform WindowsPlayer\n");
        // Holding W for 1 s has moved the guide car along z.
        Assert.StartsWith("GuideCar: active, pos (300.00, 0.00, 69.67)", Game.Shown(output, "GuideCar"));
        Assert.Contains("steer -45, torque 2550", Game.Shown(output, "TouchCarFL"));
        // Holding A steers left, so each car shows the negative of the touch steer values.
        Assert.Contains("steer -30, torque 1800, brake 0", Game.Shown(output, "TestCarFL"));
        Assert.Contains("steer -25, torque 625", Game.Shown(output, "CrossCarFL"));
        Assert.Contains("steer 0, torque 0, brake 0", Game.Shown(output, "TouchCarRL"));
    }

    [Fact]
    public void TiltSteersWithTheTiltControlScheme()
    {
        // With scheme 0 set, a tilt of 0.5 gives half of the CrossCar's 25 steer, 0.5 × 25 = 12.5.
        string output = Race(new Game().Pref("platformControlls", 0), "tilt 0.5\ndown GasTilt\nwait 0.1\nshow CrossCarFL");
        Assert.Contains("steer 12.5, torque 625", Game.Shown(output, "CrossCarFL"));
    }

    [Fact]
    public void LKeyTogglesTheHeadlights()
    {
        string output = Race(new Game(), "key L\nshow HeadlightLeft\nshow HeadlightRight\nkey L\nshow HeadlightLeft");
        // The first L switches both headlights off and the second switches them back on.
        Assert.Contains("disabled [Light]", Game.Shows(output, "HeadlightLeft")[0]);
        Assert.Contains("disabled [Light]", Game.Shown(output, "HeadlightRight"));
        Assert.Contains("enabled [Light]", Game.Shown(output, "HeadlightLeft"));
    }

    [Fact]
    public void CheckpointsInTurnCountTheLapStartTheTimerAndBringPickupsBack()
    {
        // Checkpoint 0 starts the lap timer. The coin taken on this lap stays hidden until
        // checkpoint 0 is passed again to begin the next lap.
        string output = Race(new Game(), Go + Through(Car, 0) + "show Checkpoint0\ntrigger " + Car + " CoinCollider\nwait 1\nshow TimerText\n" + Through(Car, 1, 2, 3)
            + "show CoinPickup\n" + Through(Car, 0) + "show CoinPickup\ntrigger FinishLine " + Car + "\nshow FinishPointsText");
        Assert.Contains("playing", Game.Shown(output, "Checkpoint0"));
        Assert.Contains("text \"00:01\"", Game.Shown(output, "TimerText"));
        Assert.StartsWith("CoinPickup: hidden", Game.Shows(output, "CoinPickup")[0]);
        Assert.StartsWith("CoinPickup: active", Game.Shown(output, "CoinPickup"));
        // With the default lap count not yet reached, the finish line pays nothing.
        Assert.StartsWith("FinishPointsText: hidden", Game.Shown(output, "FinishPointsText"));
    }

    [Fact]
    public void PositionCountsTheRivalsAheadAndStuckRivalsGoBackToTheirTracker()
    {
        string output = Race(new Game(), "wait 0.1\nshow PositionText\n" + Go + "move " + Car + " 0 0 0\n" + Through(Car, 0) + "wait 0.1\nshow PositionText\n"
            + Through("RivalBaja", 0, 1) + "wait 0.1\nshow PositionText\nwait 4\nshow RivalRanger");
        // Before Go the car is last, 3/3. Through checkpoint 0 it leads, 1/3, and the Baja through
        // 0 and 1 puts it 2/3.
        Assert.Equal(new[] { "3/3", "1/3", "2/3" }, Game.Shows(output, "PositionText").Select(l => l.Split("Pos: ")[1].Split('"')[0]));
        // After 4 s the stuck Ranger has been put back at its tracker's position.
        Assert.StartsWith("RivalRanger: active, pos (-4.00, 2.00, 12.00)", Game.Shown(output, "RivalRanger"));
    }

    [Fact]
    public void LapTimerShowsTheTimeAndKeepsANewBestLap()
    {
        Game game = new Game();
        string output = Race(game, Through(Car, 0) + "wait 2.5\nshow TimerText\n" + Through(Car, 1, 2, 3, 0) + "show EarnedPoints\nwait 0.1\nshow TimerText");
        Assert.Contains("text \"00:02\"", Game.Shows(output, "TimerText")[0]);
        // The lap of about 2.5 s is reported in milliseconds, matched as 2400 to 2599.
        Assert.Matches("score 2[45]\\d\\d reported to boardDunes", output);
        // The same lap is saved in whole seconds, 2, and the timer restarts at "00:00".
        Assert.Contains("New best time in seconds: 2", output);
        Assert.Contains("text \"NEW BEST TIME\"", Game.Shown(output, "EarnedPoints"));
        Assert.Contains("text \"00:00\"", Game.Shown(output, "TimerText"));
        Assert.Equal("2", game.Stored("bestTimeDunes"));
    }

    [Fact]
    public void FinishAfterTheLastLapPaysForPlaceAndPickupsAndShowsTheEnd()
    {
        // Setting the lap count to 1 lets a single lap end the race.
        Game game = new Game().Money(1000).Pref("numOfLaps", 1);
        // The coin, once taken, is hidden and pays no more.
        string output = Race(game, Go + Through(Car, 0) + "trigger " + Car + " CoinCollider\ntrigger " + Car + " CoinCollider\nwait 1\n" + Through(Car, 1, 2, 3, 0) + "trigger FinishLine " + Car
            + "\nshow FinishPointsText\nshow GoldCup\nshow EndCamera\nshow PauseButton\nshow MobileInput\nshow FinishButtons\nwait 4\nshow FinishButtons\nshow LeaderboardsButton\nshow SpeedGauge\nclick LeaderboardsButton\ntrigger EndCamera Plane\nshow Plane\nkey P\nshow Plane");
        // Gold with one coin pays 600, so 1000 + 600 gives the 1600 checked at the end.
        Assert.Contains("text \"Points: +600\"", Game.Shown(output, "FinishPointsText"));
        Assert.StartsWith("GoldCup: active", Game.Shown(output, "GoldCup"));
        Assert.Contains("levelFinished True", Game.Shown(output, "EndCamera"));
        Assert.Contains("enabled [Camera, AudioListener, Animator", Game.Shown(output, "EndCamera"));
        Assert.StartsWith("PauseButton: hidden", Game.Shown(output, "PauseButton"));
        Assert.StartsWith("MobileInput: hidden", Game.Shown(output, "MobileInput"));
        Assert.Contains("Ads: interstitial shown", output);
        // The finish buttons are hidden at the finish and appear after 4 s.
        Assert.StartsWith("FinishButtons: hidden", Game.Shows(output, "FinishButtons")[0]);
        Assert.StartsWith("FinishButtons: active", Game.Shown(output, "FinishButtons"));
        Assert.StartsWith("LeaderboardsButton: active", Game.Shown(output, "LeaderboardsButton"));
        Assert.StartsWith("SpeedGauge: hidden", Game.Shown(output, "SpeedGauge"));
        Assert.Contains("Time: 0", output);
        // The end camera entering Plane starts its animation, and the P key stops it.
        Assert.Contains("playAnim True, enabled [Animator]", Game.Shows(output, "Plane")[0]);
        Assert.Contains("disabled [Animator]", Game.Shown(output, "Plane"));
        AssertBalance(game, 1600);
    }

    [Fact]
    public void PickupsScoreDamageHurtsAndARepairHeals()
    {
        string output = Race(new Game(), "trigger LicensePlate Rock\ncollide " + Car + " Rock 20\nshow HealthImage\nshow LicensePlate\ntrigger " + Car + " CoinsCollider\nshow EarnedPoints\ntrigger "
            + Car + " ChestCollider\nshow EarnedPoints\nshow ChestPickup\nshow CoinSound\ntrigger " + Car + " FixCollider\nshow HealthImage\nshow FixPickup\nshow AirWrenchSound\nclick EarnedPointsPopup disableText\nshow EarnedPointsPopup");
        // The rock hit sends the license plate flying with a velocity, and Rock 20 brings the
        // health bar to 90.
        Assert.Contains("size (90.00, 14.50)", Game.Shows(output, "HealthImage")[0]);
        Assert.Contains("velocity", Game.Shown(output, "LicensePlate"));
        Assert.Contains("text \"player\"", Game.Shown(output, "LicensePlate"));
        // Coins pay 250 and the chest pays 500.
        Assert.Equal(new[] { "+250", "+500" }, Game.Shows(output, "EarnedPoints").Select(l => l.Split("text \"")[1].Split('"')[0]));
        Assert.StartsWith("ChestPickup: hidden", Game.Shown(output, "ChestPickup"));
        Assert.Contains("playing", Game.Shown(output, "CoinSound"));
        Assert.Contains("size (100.00, 14.50)", Game.Shown(output, "HealthImage"));
        Assert.StartsWith("FixPickup: hidden", Game.Shown(output, "FixPickup"));
        Assert.Contains("playing", Game.Shown(output, "AirWrenchSound"));
        Assert.Contains("VehicleDamage: " + Car + " repaired", output);
        Assert.StartsWith("EarnedPointsPopup: hidden", Game.Shown(output, "EarnedPointsPopup"));
    }

    [Fact]
    public void WaterPutsTheCarBackAtACheckpointAndLavaAtItsRespawnPoint()
    {
        // The car passes checkpoints 0 to 2 and is given speed before the water. Water puts it
        // back at a checkpoint with its velocity cleared, and Lava moves it to its respawn point.
        string output = Race(new Game(), Through(Car, 0, 1, 2) + "wait 0.1\nspeed " + Car + " 0 0 20\ntrigger " + Car + " Water\nshow " + Car + "\nshow Water\ntrigger Lava " + Car + "\nshow " + Car);
        Assert.StartsWith(Car + ": active, pos (110.00, 0.50, 200.00), velocity (0.00, 0.00, 0.00)", Game.Shows(output, Car)[0]);
        Assert.Contains("playing", Game.Shown(output, "Water"));
        Assert.StartsWith(Car + ": active, pos (100.00, 2.00, 80.00)", Game.Shown(output, Car));
    }

    [Fact]
    public void PauseMenuStopsTheRaceResumesRestartsAndQuits()
    {
        string output = Race(new Game(), Go + Through(Car, 0) + "wait 1\nclick PauseButton\nshow PauseMenu\nshow MobileInput\nwait 1\nshow TimerText\nclick PauseButton\nshow PauseMenu\n"
            + "click PauseButton\nclick ResumeButton\nwait 1\nshow TimerText\nshow PauseMenu\nshow MobileInput\nclick PauseButton\nclick RestartButton\nwait 0.1\nshow TimerText\nclick PauseButton\nclick QuitButton\nwait 0.1");
        Assert.StartsWith("PauseMenu: active", Game.Shows(output, "PauseMenu")[0]);
        Assert.StartsWith("MobileInput: hidden", Game.Shows(output, "MobileInput")[0]);
        // The timer reads 00:01 at the pause and stays there during the paused second. It reaches
        // 00:02 one second after resume and reads 00:00 after restart.
        Assert.Equal(new[] { "00:01", "00:02", "00:00" }, Game.Shows(output, "TimerText").Select(l => l.Split("text \"")[1].Split('"')[0]));
        Assert.StartsWith("PauseMenu: hidden", Game.Shows(output, "PauseMenu")[1]);
        Assert.StartsWith("PauseMenu: hidden", Game.Shown(output, "PauseMenu"));
        Assert.StartsWith("MobileInput: active", Game.Shown(output, "MobileInput"));
        // The banner shows on each of the four pauses and on the way back to the menu.
        Assert.Equal(5, output.Split("Ads: banner shown").Length - 1);
        // Restart reloads SandRacer, and Quit loads Menu1.
        Assert.Contains("Scene loaded: SandRacer", Game.After(output, "click RestartButton"));
        Assert.Contains("Scene loaded: Menu1", Game.After(output, "click QuitButton"));
    }

    [Fact]
    public void CamerasChangeModeCloseUpForAMomentAndFollow()
    {
        string output = Race(new Game(), Go + "click CameraButton\ntrigger ActionCamTrigger " + Car + "\nshow Canvas\nshow ActionCamera\nshow CarCamera\nshow ActionCamTrigger\nwait 2.7\nshow Canvas\nwait 0.2\nshow Canvas\nshow ActionCamera\nshow CarCamera\naxis Vertical 1\nwait 1\nshow GuideCamera");
        Assert.Contains("VehicleCameraController: MouseOrbit", output);
        // The canvas is hidden while the action camera runs, is still hidden at 2.7 s, and is
        // shown again by 2.9 s.
        Assert.Equal(new[] { "hidden", "hidden", "active" }, Game.Shows(output, "Canvas").Select(l => l.Split(' ')[1].TrimEnd(',')));
        Assert.Contains("enabled [Camera", Game.Shows(output, "ActionCamera")[0]);
        Assert.Contains("disabled [Camera", Game.Shows(output, "CarCamera")[0]);
        Assert.Contains("playing", Game.Shown(output, "ActionCamTrigger"));
        Assert.Contains("disabled [Camera", Game.Shown(output, "ActionCamera"));
        Assert.Contains("enabled [Camera", Game.Shown(output, "CarCamera"));
        // Holding the vertical axis for 1 s moves the guide camera to this position.
        Assert.StartsWith("GuideCamera: active, pos (300.00, 2.40, 64.67)", Game.Shown(output, "GuideCamera"));
    }

    [Fact]
    public void SpeedometerAndNeedleShowTheSpeed()
    {
        string output = Race(new Game(), "speed " + Car + " 0 0 30\nwait 0.1\nshow SpeedoText\nshow SpeedoUnits\nshow NeedleTip");
        // A speed of 30 m/s reads as 30 × 3.6 = 108 km/h.
        Assert.Contains("text \"108\"", Game.Shown(output, "SpeedoText"));
        Assert.Contains("text \"km/h\"", Game.Shown(output, "SpeedoUnits"));
        Assert.StartsWith("NeedleTip: active, pos (0.95, -0.31, 0.00)", Game.Shown(output, "NeedleTip"));
    }

    [Fact]
    public void TrainPassesAndComesBackSaucerFliesOneRaceInTenWaterFollowsQuality()
    {
        // Quality level 2 selects the high-quality water in the race.
        Game game = new Game().Pref("levelsQualitySettings", 2);
        // The fixed seed makes every run draw the same numbers, so the flying saucer shows on each
        // run.
        game.Seed = "4";
        string output = Race(game, "wait 1.1\nshow Cistern\nshow HighQualityWater\nshow LowQualityWater\nclick Train trainHasPassed\nshow Train\nshow Locomotive\nwait 25\nshow Locomotive\nshow Train\nshow FlyingSaucer\nshow FlyingSaucerPath");
        Assert.Contains("at volume 0.50", Game.Shown(output, "Cistern"));
        Assert.StartsWith("HighQualityWater: active", Game.Shown(output, "HighQualityWater"));
        Assert.StartsWith("LowQualityWater: hidden", Game.Shown(output, "LowQualityWater"));
        // trainHasPassed stops the train's animator and hides the locomotive; 25 s later both are
        // back.
        Assert.Contains("disabled [Animator]", Game.Shows(output, "Train")[0]);
        Assert.StartsWith("Locomotive: hidden", Game.Shows(output, "Locomotive")[0]);
        Assert.StartsWith("Locomotive: active", Game.Shown(output, "Locomotive"));
        Assert.Contains("enabled [Animator", Game.Shown(output, "Train"));
        Assert.Contains("Aliens are coming", output);
        Assert.StartsWith("FlyingSaucer: active", Game.Shown(output, "FlyingSaucer"));
        Assert.Contains("enabled [Animator", Game.Shown(output, "FlyingSaucerPath"));
    }

    [Fact]
    public void RaceLeaderboardsButtonShowsTheBoards()
    {
        string output = Race(new Game().Pref("numOfLaps", 1), "click LeaderboardsButton\n" + Through(Car, 0, 1, 2, 3, 0) + "trigger FinishLine " + Car + "\nwait 4\nclick LeaderboardsButton");
        // During the race the leaderboards button cannot be reached. After the finish and 4 s,
        // clicking it signs in and then opens the boards.
        Assert.Contains("LeaderboardsButton cannot be reached", output);
        Assert.Contains("Play Games: signed in\nPlay Games: leaderboards", Game.After(output, "wait 4"));
    }
}
