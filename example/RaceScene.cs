/*
 * Builds each race level in code: Scenes.Register hands every entry of Levels to the scene manager
 * as a Race(level) call. Race makes the canvas UI and the LEVEL_CONTROLLER object, then wires the
 * touch buttons, pause menu and finish screen to methods on MobileControl, LevelControllerScript
 * and levelFinished. It lays out the checkpoint route, one player car template per vehicle, the
 * rivals, the pickups, the scenery and the side test vehicles. The single route array is shared by
 * Laps, every rival's LapsAI and each CheckpointScript's rival list. The rival list must be filled
 * before race.AICars is taken from it.
 */
using System;
using System.Linq;
using System.Reflection;
using EVP;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.CinematicEffects;
using UnityStandardAssets.ImageEffects;
using UnityStandardAssets.Vehicles.Car;

public static partial class Scenes
{
    /// <summary>
    /// The order of these names is the order of every Wheels result, so TestVehicles' wheels[0] to
    /// wheels[3] mean FL, FR, RL and RR only while it stays this way.
    /// </summary>
    static readonly string[] wheelNames = { "FL", "FR", "RL", "RR" };

    /// <summary>
    /// A camera with every image and cinematic effect that the settings switch off.
    /// </summary>
    static readonly Type[] cameraTypes = { typeof(Camera), typeof(Antialiasing), typeof(Bloom), typeof(EdgeDetection), typeof(ScreenSpaceAmbientObscurance), typeof(ScreenSpaceAmbientOcclusion), typeof(ColorCorrectionCurves), typeof(DepthOfField), typeof(MotionBlur) };

    /// <summary>
    /// Reuses a component already on the object, so helpers such as OnClick can be called several
    /// times on one button without adding a second Button.
    /// </summary>
    static T With<T>(GameObject go) where T : Component
    {
        return go.GetComponent<T>() ?? go.AddComponent<T>();
    }

    /// <summary>
    /// Sets the world position and returns the same object, so the call can wrap Obj inline.
    /// </summary>
    static GameObject At(GameObject go, float x, float y, float z)
    {
        go.transform.position = new Vector3(x, y, z);
        return go;
    }

    /// <summary>
    /// Builds a new array on each call, so no two cars share one; index 0 is Red and index 3 is
    /// Black.
    /// </summary>
    static Material[] Paints()
    {
        return new[] { new Material("Red"), new Material("Blue"), new Material("Green"), new Material("Black") };
    }

    /// <summary>
    /// Creates one child per wheel name, called prefix plus that name, and gives it a
    /// WheelCollider; the prefix "Wheel" gives WheelFL, WheelFR, WheelRL and WheelRR.
    /// </summary>
    static WheelCollider[] Wheels(GameObject car, string prefix)
    {
        return wheelNames.Select(w => With<WheelCollider>(Obj(prefix + w, car))).ToArray();
    }

    /// <summary>
    /// Gives the car a changeVisualsScript whose body is a new child with a MeshRenderer, its own
    /// four materials, and the flag that tells a rival from the player.
    /// </summary>
    static void Paint(GameObject car, string body, bool ai)
    {
        changeVisualsScript visuals = With<changeVisualsScript>(car);
        visuals.body = Obj(body, car, typeof(MeshRenderer));
        visuals.carMaterials = Paints();
        visuals.AIcar = ai;
    }

    /// <summary>
    /// One level: the player's car templates, the rivals, the checkpoints under LEVEL_CONTROLLER,
    /// the race UI, the pickups and the scenery, and the test vehicles of the other controls.
    /// </summary>
    static void Race(string level)
    {
        GameObject canvas = UI("Canvas", null, typeof(Canvas));
        UI("TimerText", canvas, typeof(TextMeshProUGUI)).GetComponent<TextMeshProUGUI>().text = "00:00";
        // HealthImage sits inside HealthBar and is sized to 100 by 14.5.
        With<Image>(UI("HealthImage", UI("HealthBar", canvas))).GetComponent<RectTransform>().sizeDelta = new Vector2(100, 14.5f);
        // The popup's Animator calls disableText through an animation event; EarnedPoints is its
        // text child.
        UI("EarnedPoints", Animated(UI("EarnedPointsPopup", canvas, typeof(Animator), typeof(pointsEarnedTextScript)), "disableText"), typeof(TextMeshProUGUI));

        // The intro's animation starts the countdown.
        GameObject controller = Animated(Obj("LEVEL_CONTROLLER", null, typeof(LevelControllerScript), typeof(Laps), typeof(levelTimer), typeof(MobileControl)), "startCountdown");
        LevelControllerScript race = controller.GetComponent<LevelControllerScript>();
        // SandRacer's timer is saved under "Dunes", because Shown renames it.
        controller.GetComponent<levelTimer>().levelName = Shown(level);
        race.posText = With<Text>(UI("PositionText", canvas));
        // Stays inactive until the countdown starts, and shows "3" until then.
        race.countDownText = With<TextMeshProUGUI>(Inactive(UI("CountdownText", canvas, typeof(AudioSource))));
        race.countDownText.text = "3";
        race.speedNeedle = UI("SpeedNeedle", UI("SpeedGauge", canvas));
        UI("NeedleTip", race.speedNeedle).transform.localPosition = new Vector3(0, 1, 0);
        // Index 0 is the km/h label, which starts active, and index 1 the mph label, which starts
        // inactive.
        race.units = new[] { UI("KmhLabel", canvas, typeof(Text)), Inactive(UI("MphLabel", canvas, typeof(Text))) };
        race.music = With<AudioSource>(Obj("Music", controller));
        // Play On Awake.
        race.music.Play();
        race.caching = With<AudioSource>(Obj("CoinSound", controller));
        race.airWrench = With<AudioSource>(Obj("AirWrenchSound", controller));

        // Touch controls, the pause menu and the finish screen.
        MobileControl touch = controller.GetComponent<MobileControl>();
        race.mobileControls = UI("MobileControls", canvas);
        race.pcControlls = UI("PcControls", canvas);
        race.mobileInputControlls = UI("MobileInput", race.mobileControls);
        // Each pedal gets an EventTrigger where PointerDown calls the pressed handler and
        // PointerUp the released one; the tilt buttons reuse the same handlers as the pedals.
        touch.gasPedal = With<Button>(OnPointer(UI("GasPedal", race.mobileInputControlls), touch.forwardPressed, touch.forwardReleased));
        touch.brakePedal = With<Button>(OnPointer(UI("BrakePedal", race.mobileInputControlls), touch.backwardPressed, touch.backwardReleased));
        touch.steerLeft = With<Button>(OnPointer(UI("SteerLeft", race.mobileInputControlls), touch.leftPressed, touch.leftReleased));
        touch.steerRight = With<Button>(OnPointer(UI("SteerRight", race.mobileInputControlls), touch.rightPressed, touch.rightReleased));
        touch.gasTilt = With<Button>(OnPointer(UI("GasTilt", race.mobileInputControlls), touch.forwardPressed, touch.forwardReleased));
        touch.brakeTilt = With<Button>(OnPointer(UI("BrakeTilt", race.mobileInputControlls), touch.backwardPressed, touch.backwardReleased));
        race.wheel = UI("SteeringWheel", race.mobileInputControlls).GetComponent<RectTransform>();
        touch.menuButton = With<Button>(OnClick(UI("PauseButton", race.mobileControls), touch.menuButtonPressed));
        touch.menuComponent = With<Image>(UI("MenuImage", race.mobileControls));
        touch.playerStats = With<Image>(UI("PlayerStats", race.mobileControls));
        GameObject cameraButton = UI("CameraButton", race.mobileControls, typeof(Button), typeof(ChangeCameraScript));
        OnClick(cameraButton, cameraButton.GetComponent<ChangeCameraScript>().ChangeCam);
        race.pauseMenu = Inactive(UI("PauseMenu", canvas));
        // The resume button is kept so the finish screen can take its Button too.
        GameObject resume = OnClick(UI("ResumeButton", race.pauseMenu), race.resumeGame);
        OnClick(UI("RestartButton", race.pauseMenu), touch.menuButtonRestart);
        OnClick(UI("QuitButton", race.pauseMenu), touch.menuButtonQuit);
        race.showLeaderboardsButton = Inactive(UI("LeaderboardsButton", canvas, typeof(Button)));

        // The finish line's leaderboard id comes from Board, for example "boardCanyon", or
        // "boardDunes" for SandRacer.
        GameObject finish = Obj("FinishLine", null, typeof(BoxCollider), typeof(AudioSource), typeof(levelFinished), typeof(leaderboardsScript));
        finish.GetComponent<BoxCollider>().isTrigger = true;
        finish.GetComponent<leaderboardsScript>().AndroidId = Board(level);
        levelFinished end = finish.GetComponent<levelFinished>();
        // Listeners run in the order added, so reportScore runs before showHideLeaderboards on
        // each click.
        OnClick(race.showLeaderboardsButton, end.reportScore, race.showHideLeaderboards);
        end.levelController = controller;
        end.airHorn = finish.GetComponent<AudioSource>();
        end.menuButton = touch.menuButton;
        end.resumeButton = resume.GetComponent<Button>();
        end.goldCup = Inactive(UI("GoldCup", canvas));
        end.silverCup = Inactive(UI("SilverCup", canvas));
        end.bronzeCup = Inactive(UI("BronzeCup", canvas));
        end.pointsEarnedText = With<TextMeshProUGUI>(UI("FinishPointsText", canvas, typeof(Animator)));
        end.pointsEarnedText.GetComponent<Animator>().enabled = false;
        end.levelFinishButtons = Inactive(UI("FinishButtons", canvas));
        OnClick(UI("FinishRestartButton", end.levelFinishButtons), touch.menuButtonRestart);
        OnClick(UI("FinishMenuButton", end.levelFinishButtons), touch.menuButtonQuit);
        // Points by finishing place fall from 500 for first to 50 for sixth.
        end.firstPlace = 500;
        end.secondPlace = 400;
        end.thirdPlace = 300;
        end.fourthPlace = 200;
        end.fifthPlace = 100;
        end.sixthPlace = 50;

        // The checkpoints in race order around the track, the first one on the start line; child
        // 2 of each is its respawn point.
        GameObject checkpoints = Obj("Checkpoints", controller);
        // The corners of a 100 by 200 rectangle, in race order.
        Vector3[] track = { new Vector3(0, 0, 0), new Vector3(0, 0, 200), new Vector3(100, 0, 200), new Vector3(100, 0, 0) };
        Transform[] route = new Transform[track.Length];
        for (int i = 0; i < track.Length; i++)
        {
            GameObject checkpoint = Obj("Checkpoint" + i, checkpoints, typeof(AudioSource), typeof(BoxCollider), typeof(CheckpointScript));
            checkpoint.transform.position = track[i];
            checkpoint.GetComponent<BoxCollider>().isTrigger = true;
            checkpoint.GetComponent<CheckpointScript>().checkPointSound = new AudioClip();
            Obj("Checkpoint" + i + "Arrow", checkpoint);
            Obj("Checkpoint" + i + "Banner", checkpoint);
            // Arrow, Banner and Respawn are made in that order, which is what puts the respawn at
            // child index 2; it sits 5 units above its checkpoint.
            Obj("Checkpoint" + i + "Respawn", checkpoint).transform.localPosition = new Vector3(0, 5, 0);
            route[i] = checkpoint.transform;
        }
        // Laps gets the same array that every rival's LapsAI gets below.
        controller.GetComponent<Laps>().checkPointArray = route;

        // The player's cars: LevelControllerScript.Awake puts the selected one at the spawn point.
        race.carSpawnPos = At(Obj("CarSpawnPoint", null), 0, 0, -20);
        // One template per entry of Vehicles, in the same order, so an index into race.cars is an
        // index into Vehicles.
        race.cars = Vehicles.Select(PlayerCar).ToArray();

        // The rivals on the grid ahead of the player, inactive until LevelControllerScript.Awake
        // takes as many as the selected vehicle's index asks for (at least two); the level at
        // build index 7 has the two monster trucks.
        string[] rivals = Array.IndexOf(Levels, level) + 2 == 7 ? new[] { "MonsterTruckOne", "MonsterTruckTwo" } : new[] { "Ranger", "Baja", "LandRover", "RallyOne", "RallyTwo" };
        // MonsterArena is at index 5 of Levels, and 5 + 2 = 7, so it gets the two trucks; any
        // other level, including a name not found (-1 + 2 = 1), gets the five rivals.
        race.AllAICars = new Transform[rivals.Length];
        for (int i = 0; i < rivals.Length; i++)
        {
            // Even indexes go left at x = -4 and odd ones right at x = 4; integer division moves
            // one row of two back every second rival: i = 0 and 1 at z = -5, i = 2 and 3 at z =
            // -10, i = 4 at z = -15, all ahead of the player's spawn at z = -20.
            GameObject rival = At(Obj("Rival" + rivals[i], null, typeof(BoxCollider), typeof(CarController), typeof(CarAudio), typeof(CarAIControl), typeof(LapsAI), typeof(rivalCarVariables)), i % 2 == 0 ? -4 : 4, 0, -5 - 5 * (i / 2));
            // The tag is the rival's name plus "AI", for example "RangerAI".
            rival.tag = rivals[i] + "AI";
            // Each wheel is named after the rival, for example "RivalRangerFL".
            rival.GetComponent<CarController>().m_WheelColliders = Wheels(rival, rival.name);
            // The AI driver stays off; the rival is also deactivated below.
            rival.GetComponent<CarAIControl>().enabled = false;
            rival.GetComponent<LapsAI>().checkPointArray = route;
            // Each rival's tracker stands at its x, 20 units further along z.
            rival.GetComponent<rivalCarVariables>().carTrackerObjectLocation = At(Obj(rival.name + "Tracker", null), rival.transform.position.x, 0, rival.transform.position.z + 20);
            Paint(rival, rival.name + "Body", true);
            race.AllAICars[i] = Inactive(rival).transform;
        }
        // This reads minNumOfCars as it stands on the component at this moment, and needs
        // AllAICars filled first. LINQ's Take returns the whole array when the count is larger
        // than its length.
        race.AICars = race.AllAICars.Take(race.minNumOfCars).ToArray();
        foreach (Transform checkpoint in route)
        {
            // Every checkpoint holds the same AllAICars array, not a copy.
            checkpoint.GetComponent<CheckpointScript>().AICars = race.AllAICars;
        }

        // Pickups: the car takes one through its child's collider and hides the whole pickup.
        string[] pickups = { "Coin", "Coins", "Chest", "Fix" };
        race.allPickups = new GameObject[pickups.Length];
        for (int i = 0; i < pickups.Length; i++)
        {
            // The pickups stand in a row at x = 0, 10, 20 and 30, with z = 50.
            race.allPickups[i] = At(Obj(pickups[i] + "Pickup", null), 10 * i, 0, 50);
            With<BoxCollider>(Obj(pickups[i] + "Collider", race.allPickups[i])).isTrigger = true;
            // The tag goes on the trigger child, which is child 0 because it is the only child,
            // for example "PickupCoin".
            race.allPickups[i].transform.GetChild(0).gameObject.tag = "Pickup" + pickups[i];
        }
        Obj("Rock", null, typeof(BoxCollider));

        // Scenery.
        GameObject water = At(Obj("Water", null, typeof(AudioSource), typeof(BoxCollider)), 50, -2, 100);
        water.tag = "Water";
        water.GetComponent<BoxCollider>().isTrigger = true;
        GameObject lava = At(Obj("Lava", null, typeof(BoxCollider), typeof(LavaCollision)), 100, -5, 100);
        lava.GetComponent<LavaCollision>().respawnPoint = At(Obj("LavaRespawn", null), 100, 2, 80);
        GameObject actionCam = At(Obj("ActionCamTrigger", null, typeof(BoxCollider), typeof(AudioSource), typeof(actionCamScript)), 0, 0, 150);
        // The action camera carries every camera effect type and stays disabled until its trigger
        // switches it on.
        actionCam.GetComponent<actionCamScript>().actionCam = With<Camera>(Obj("ActionCamera", actionCam, cameraTypes));
        actionCam.GetComponent<actionCamScript>().actionCam.enabled = false;
        race.actionCameras = new[] { actionCam };
        // The end camera starts inactive with its AudioListener off, and levelFinished gets it as
        // mainCam.
        GameObject endCam = Inactive(Obj("EndCamera", null, typeof(Camera), typeof(AudioListener), typeof(Animator), typeof(BoxCollider), typeof(cameraEndSc)));
        endCam.GetComponent<AudioListener>().enabled = false;
        end.mainCam = endCam;
        endCam.GetComponent<cameraEndSc>().plane = Obj("Plane", null, typeof(Animator), typeof(BoxCollider));
        // cameraEndSc's anim is the Plane's Animator, not the camera's own, and it starts
        // disabled.
        endCam.GetComponent<cameraEndSc>().anim = endCam.GetComponent<cameraEndSc>().plane.GetComponent<Animator>();
        endCam.GetComponent<cameraEndSc>().anim.enabled = false;
        // The train's Animator calls trainHasPassed through an animation event; the locomotive,
        // cistern and wagon are its children.
        trainScript train = At(Animated(Obj("Train", null, typeof(Animator), typeof(trainScript)), "trainHasPassed"), 0, 0, -50).GetComponent<trainScript>();
        train.levelController = controller;
        train.train = Obj("Locomotive", train.gameObject);
        train.cistern = Obj("Cistern", train.gameObject, typeof(AudioSource));
        train.wagon = Obj("Wagon", train.gameObject);
        // The saucer path's Animator starts disabled, and the saucer itself starts inactive.
        GameObject saucer = Animated(Obj("FlyingSaucerPath", null, typeof(Animator), typeof(FlyingSaucerScript)), "disableSaucer");
        saucer.GetComponent<Animator>().enabled = false;
        saucer.GetComponent<FlyingSaucerScript>().flyingSaucer = Inactive(Obj("FlyingSaucer", saucer));
        LODWater lod = Obj("WaterLOD", null, typeof(LODWater)).GetComponent<LODWater>();
        lod.highQualityWater = Obj("HighQualityWater", lod.gameObject);
        lod.lowQualityWater = Obj("LowQualityWater", lod.gameObject);

        // The test cars' buttons go under MobileInput, next to the race's own touch controls.
        TestVehicles(race.mobileInputControlls);
    }

    /// <summary>
    /// A player's car (a prefab): child 0 the camera rig, its child 0 the camera.
    /// </summary>
    static GameObject PlayerCar(string vehicle)
    {
        // The object name is "Player" plus the vehicle name with its first letter raised, so
        // "arielNomad" becomes "PlayerArielNomad".
        GameObject car = Obj("Player" + char.ToUpper(vehicle[0]) + vehicle.Substring(1), null, typeof(Rigidbody), typeof(BoxCollider), typeof(VehicleController), typeof(VehicleStandardInput), typeof(VehicleDamage));
        car.tag = "Player";
        // CameraRig must be the first child made under the car so that it is child 0, with
        // CarCamera as its own child 0; this camera adds an AudioListener to the effect types.
        Obj("CarCamera", Obj("CameraRig", car, typeof(VehicleCameraController)), cameraTypes.Concat(new[] { typeof(AudioListener) }).ToArray());
        car.GetComponent<VehicleStandardInput>().enabled = false;
        // The WheelFL to WheelRR colliders are wrapped in EVP Wheel entries in FL, FR, RL, RR
        // order.
        car.GetComponent<VehicleController>().wheels = Wheels(car, "Wheel").Select(w => new Wheel { wheelCollider = w }).ToArray();
        Paint(car, "CarBody", false);
        // vehicleName is the key for this car's saved colour and upgrades.
        car.GetComponent<changeVisualsScript>().vehicleName = vehicle;
        With<carUpgradeScript>(car);
        PlayerCarStuff stuff = With<PlayerCarStuff>(car);
        stuff.explosion = Inactive(Obj("Explosion", car));
        stuff.licensePlate = Obj("LicensePlate", car, typeof(BoxCollider), typeof(TextMeshPro), typeof(licensePlateScript));
        stuff.licensePlate.GetComponent<BoxCollider>().isTrigger = true;
        stuff.licensePlate.GetComponent<licensePlateScript>().licensePlateText = stuff.licensePlate.GetComponent<TextMeshPro>();
        // The speedometer reads from the car and starts in km/h.
        digitalSpeedo speedo = Obj("Speedometer", car, typeof(digitalSpeedo)).GetComponent<digitalSpeedo>();
        speedo.car = car;
        speedo.speedoText = With<TextMeshPro>(Obj("SpeedoText", speedo.gameObject));
        speedo.unitsText = With<TextMeshPro>(Obj("SpeedoUnits", speedo.gameObject));
        speedo.unitsText.text = "km/h";
        ToggleLights lights = Obj("Headlights", car, typeof(ToggleLights)).GetComponent<ToggleLights>();
        lights.HeadlightLeft = With<Light>(Obj("HeadlightLeft", lights.gameObject));
        lights.HeadlightRight = With<Light>(Obj("HeadlightRight", lights.gameObject));
        // What goes into race.cars is the object that Engine.MakeTemplate returns.
        return Engine.MakeTemplate(car);
    }

    /// <summary>
    /// Vehicles beside the track for the other control scripts, each with the wheels it drives.
    /// </summary>
    static void TestVehicles(GameObject touchControls)
    {
        // The four test vehicles stand in a column at x = 300, 20 units apart along z from 0 to
        // 60.
        GameObject touchCar = At(Obj("TouchCar", null, typeof(Rigidbody), typeof(CarControl), typeof(CarControlWindows)), 300, 0, 0);
        WheelCollider[] wheels = Wheels(touchCar, "TouchCar");
        CarControl buttons = touchCar.GetComponent<CarControl>();
        OnPointer(UI("TouchCarGas", touchControls, typeof(Button)), buttons.pressed, buttons.notPressed);
        OnPointer(UI("TouchCarBrake", touchControls, typeof(Button)), buttons.pressedBrake, buttons.notPressedBrake);
        OnPointer(UI("TouchCarLeft", touchControls, typeof(Button)), buttons.pressedLeft, buttons.notPressedLeft);
        OnPointer(UI("TouchCarRight", touchControls, typeof(Button)), buttons.pressedRight, buttons.notPressedRight);
        CarControlWindows keys = touchCar.GetComponent<CarControlWindows>();
        // The touch and keyboard scripts share the same four colliders.
        buttons.WheelFL = keys.WheelFL = wheels[0];
        buttons.WheelFR = keys.WheelFR = wheels[1];
        buttons.WheelRL = keys.WheelRL = wheels[2];
        buttons.WheelRR = keys.WheelRR = wheels[3];

        GameObject testCar = At(Obj("TestCar", null, typeof(Rigidbody), typeof(TestControl)), 300, 0, 20);
        wheels = Wheels(testCar, "TestCar");
        TestControl test = testCar.GetComponent<TestControl>();
        test.Vehicle = testCar;
        test.com = new Vector3(0, -0.5f, 0);
        test.WheelFL = wheels[0];
        test.WheelFR = wheels[1];
        test.WheelRL = wheels[2];
        test.WheelRR = wheels[3];
        test.wheelFLTrans = Obj("TestCarFLModel", testCar).transform;
        test.wheelFRTrans = Obj("TestCarFRModel", testCar).transform;
        test.wheelRLTrans = Obj("TestCarRLModel", testCar).transform;
        test.wheelRRTrans = Obj("TestCarRRModel", testCar).transform;

        GameObject crossCar = At(Obj("CrossCar", null, typeof(Rigidbody), typeof(crossPlatformControll)), 300, 0, 40);
        crossCar.GetComponent<CarController>().m_WheelColliders = Wheels(crossCar, "CrossCar");

        GameObject guideCar = At(Obj("GuideCar", null, typeof(GUIDEdrive)), 300, 0, 60);
        Obj("GuideCarBody", guideCar, typeof(MeshRenderer));
        // The camera stands 5 units behind the guide car and 2.4 units up.
        GameObject guideCamera = At(Obj("GuideCamera", null, typeof(Camera), typeof(BasicCameraScript)), 300, 2.4f, 55);
        // target is a non-public instance field, so it is set through reflection; if the field is
        // renamed, GetField returns null and SetValue throws.
        typeof(BasicCameraScript).GetField("target", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(guideCamera.GetComponent<BasicCameraScript>(), guideCar.transform);
    }
}
