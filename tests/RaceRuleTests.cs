/*
 * Checks the rules that the race jobs depend on, reusing RaceTests' Race, Through, Car and
 * AssertBalance through a static using. It covers checkpoints taken out of order, how positions
 * are ranked, best laps and laps in no time, sixth-place pay, damage and repair at the health
 * limits, which input each platform ignores, and effects carried from settings into the race
 * cameras.
 */
using System.Linq;
using Xunit;
using static RaceTests;

/// <summary>
/// The rules the race jobs rest on, related cases together.
/// </summary>
public class RaceRuleTests
{
    static string Positions(string output)
    {
        // Collects the "a/b" part of every PositionText show in order and joins them with spaces,
        // as in "1/3 2/3".
        return string.Join(" ", Game.Shows(output, "PositionText").Select(l => l.Split("Pos: ")[1].Split('"')[0]));
    }

    [Fact]
    public void CheckpointsOutOfOrderCountForNobody()
    {
        // The rival takes checkpoint 1 first, so it does not count and the car stays 1/3. The car
        // taking 1 before 0 is also silent and starts no timer. Taking 0 and then 2 skips 1, so 2
        // is silent; 1 only sounds once it comes in turn.
        string output = Race(new Game(), "move " + Car + " 0 0 -1\n" + Through("RivalRanger", 1) + "wait 0.1\nshow PositionText\n" + Through(Car, 1) + "wait 1\nshow Checkpoint1\nshow TimerText\n"
            + Through(Car, 0, 2) + "show Checkpoint2\n" + Through(Car, 1) + "show Checkpoint1");
        Assert.Equal("1/3", Positions(output));
        Assert.Contains("silent", Game.Shows(output, "Checkpoint1")[0]);
        // Since the timer never started, it still reads "00:00" after the 1 s wait.
        Assert.Contains("text \"00:00\"", Game.Shown(output, "TimerText"));
        Assert.Contains("silent", Game.Shown(output, "Checkpoint2"));
        Assert.Contains("playing", Game.Shown(output, "Checkpoint1"));
    }

    [Fact]
    public void RivalIsAheadByLapThenCheckpointThenDistanceAndScene7CountsTheMonsterTrucks()
    {
        // RivalRallyTwo is not in a Ranger's race: hidden, it touches no checkpoint.
        string output = Race(new Game(), "move " + Car + " 0 0 -1\n" + Through("RivalRallyTwo", 0) + "wait 0.1\nshow PositionText\n" + Through("RivalBaja", 0) + "wait 0.1\nshow PositionText\n"
            + Through(Car, 0, 1) + "wait 0.1\nshow PositionText\n" + Through("RivalRanger", 0, 1, 2) + "wait 0.1\nshow PositionText");
        // The hidden RallyTwo leaves the car 1/3. The Baja through 0 puts the car 2/3, the car
        // through 0 and 1 gets back to 1/3, and the Ranger through 0, 1 and 2 drops it to 2/3
        // again.
        Assert.Equal("1/3 2/3 1/3 2/3", Positions(output));

        Game arena = new Game().Pref("levelMonsterArenabought", 1);
        output = Race(arena, "move " + Car + " 0 0 -1\n" + Through("RivalMonsterTruckTwo", 0) + "wait 0.1\nshow PositionText\n" + Through(Car, 0) + "wait 1.5\n" + Through(Car, 1, 2, 3, 0), "MonsterArena");
        Assert.Equal("2/3", Positions(output));
        // The lap of about 1.5 s is stored as whole seconds, "1".
        Assert.Equal("1", arena.Stored("bestTimeMonsterArena"));
    }

    [Fact]
    public void ASlowerLapKeepsTheBestAndALapInNoTimeIsCheating()
    {
        Game game = new Game();
        // A 2.5 s lap sets the best at 2. A 3.5 s lap is slower and keeps it. A lap with no wait
        // at all is taken as cheating and stores the flag "1".
        string output = Race(game, Through(Car, 0) + "wait 2.5\n" + Through(Car, 1, 2, 3, 0) + "wait 3.5\n" + Through(Car, 1, 2, 3, 0) + Through(Car, 1, 2, 3, 0));
        Assert.Single(output.Split('\n'), l => l.StartsWith("New best time"));
        Assert.Equal("2", game.Stored("bestTimeDunes"));
        Assert.Contains("cheated", output);
        Assert.Equal("1", game.Stored("cheated"));
    }

    /// <summary>
    /// Five rivals at most, so sixth is the last place; a position past 6, which would earn
    /// nothing, cannot come up.
    /// </summary>
    [Fact]
    public void LastOfSixEarnsSixthPlacePointsWithoutACup()
    {
        Game game = new Game().Pref("selectedVehicle", 7).Pref("arielNomadBought", 1).Pref("numOfLaps", 1);
        // Each of the five rivals passes 0, 1, 2, 3, 0, 1 and so completes its lap ahead of the
        // car.
        string rivals = string.Concat(new[] { "Ranger", "Baja", "LandRover", "RallyOne", "RallyTwo" }.Select(r => Through("Rival" + r, 0, 1, 2, 3, 0, 1)));
        string output = Race(game, rivals + Through("PlayerArielNomad(Clone)", 0, 1, 2, 3) + "wait 0.1\nshow PositionText\n" + Through("PlayerArielNomad(Clone)", 0)
            + "trigger FinishLine PlayerArielNomad(Clone)\nshow FinishPointsText\nshow GoldCup\nshow SilverCup\nshow BronzeCup");
        Assert.Equal("6/6", Positions(output));
        Assert.Contains("text \"Points: +50\"", Game.Shown(output, "FinishPointsText"));
        Assert.StartsWith("GoldCup: hidden", Game.Shown(output, "GoldCup"));
        Assert.StartsWith("SilverCup: hidden", Game.Shown(output, "SilverCup"));
        Assert.StartsWith("BronzeCup: hidden", Game.Shown(output, "BronzeCup"));
        // Starting from no points, sixth place leaves a balance of 50.
        AssertBalance(game, 50);
    }

    [Fact]
    public void ARepairAtFullHealthStaysAndAtZeroHealthTheNextHitWrecksTheCar()
    {
        string output = Race(new Game(), "trigger " + Car + " FixCollider\nshow FixPickup\ncollide " + Car + " Rock 5\nshow HealthImage\ncollide " + Car + " Rock 200\nshow HealthImage\nshow LicensePlate\nshow " + Car
            + "\ncollide " + Car + " Rock 1\nshow " + Car + "\nshow Explosion\ntrigger " + Car + " FixCollider\nshow " + Car + "\nshow HealthImage");
        Assert.StartsWith("FixPickup: active", Game.Shown(output, "FixPickup"));
        // This takes the output between the FixPickup show and the next trigger command, where no
        // repair line may appear.
        Assert.DoesNotContain("repaired", Game.After(output, "show FixPickup").Split("> trigger")[0]);
        // Shown here are the health bar widths after Rock 5, after Rock 200, and after the repair
        // at zero health.
        Assert.Equal(new[] { "(100.00, 14.50)", "(0.00, 14.50)", "(50.00, 14.50)" }, Game.Shows(output, "HealthImage").Select(l => l.Split("size ")[1].Split(", scale")[0]));
        Assert.DoesNotContain("velocity", Game.Shown(output, "LicensePlate"));
        // The drive force stays 2000 at zero health. It drops to 0 when the next hit wrecks the
        // car and comes back to 2000 with the repair.
        Assert.Equal(new[] { "2000", "0", "2000" }, Game.Shows(output, Car).Select(l => l.Split("drive force ")[1].Split(',')[0]));
        Assert.StartsWith("Explosion: active", Game.Shown(output, "Explosion"));
        Assert.Contains("Ads: interstitial shown", Game.After(output, "collide " + Car + " Rock 1"));
    }

    [Fact]
    public void KeysDriveNothingOnMobileAndTouchButtonsNothingOnWindows()
    {
        string keys = Race(new Game(), "hold W\nhold D\nwait 0.1\nshow TouchCarFL\nshow TestCarFL\nshow CrossCarFL");
        // Key presses on the default platform and touch buttons on WindowsPlayer must leave every
        // test vehicle with zero steer and torque.
        string touch = Race(new Game(), "down GasPedal\ndown TouchCarGas\nwait 0.1\nshow TouchCarFL\nshow TestCarFL\nshow CrossCarFL", before: "platform WindowsPlayer\n");
        foreach (string output in new[] { keys, touch })
        {
            Assert.Contains("steer 0, torque 0,", Game.Shown(output, "TouchCarFL"));
            Assert.Contains("steer 0, torque 0,", Game.Shown(output, "TestCarFL"));
            Assert.Contains("steer 0, torque 0,", Game.Shown(output, "CrossCarFL"));
        }
    }

    [Fact]
    public void EffectsSwitchedOffInTheSettingsAreOffInEveryRaceCamera()
    {
        // Antialiasing and bloom are saved off. Both race cameras list them among their disabled
        // effects, and only the car camera keeps Camera and AudioListener enabled.
        string output = Race(new Game().Pref("antialiasingOn", 0).Pref("bloomOn", 0), "show CarCamera\nshow ActionCamera");
        Assert.EndsWith("enabled [Camera, AudioListener], disabled [Antialiasing, Bloom, EdgeDetection, ScreenSpaceAmbientObscurance, ScreenSpaceAmbientOcclusion, ColorCorrectionCurves, DepthOfField, MotionBlur]", Game.Shown(output, "CarCamera"));
        Assert.Contains("disabled [Camera, Antialiasing, Bloom, EdgeDetection, ScreenSpaceAmbientObscurance, ScreenSpaceAmbientOcclusion, ColorCorrectionCurves, DepthOfField]", Game.Shown(output, "ActionCamera"));
    }
}
