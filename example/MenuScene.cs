// Menu1: the garage with its eight vehicles, the menu camera, and the main, upgrade, level,
// leaderboard, settings, info, cookie and rating canvases. Art is a blank placeholder.
using System;
using System.Linq;
using TMPro;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using UnityStandardAssets.CinematicEffects;
using UnityStandardAssets.ImageEffects;

public static partial class Scenes
{
    /// <summary>
    /// Builds every object of the menu scene and wires their fields and click listeners. Steps run
    /// in an order where later steps read earlier results. The shared points label exists before
    /// the buy, share and level scripts receive it. The car array is filled before the carousel
    /// fields are set. SettingsControls runs last because it reads menu.camera and
    /// menu.joystickInfoCanvas.
    /// </summary>
    static void Menu()
    {
        // The controller object carries the music source, the menu controller, saving and music
        // scripts. Its GameObject is later handed to the carousel buttons, the start button, the
        // info button and the level info as their controller reference.
        GameObject controller = Obj("MENU_CONTROLLER", null, typeof(AudioSource), typeof(MenuControllerScript), typeof(savingLoading), typeof(musicPlay));
        MenuControllerScript menu = controller.GetComponent<MenuControllerScript>();
        // The source is taken from the same object, so the Play call below starts the controller's
        // own AudioSource.
        menu.music = controller.GetComponent<AudioSource>();
        // Play On Awake.
        menu.music.Play();

        // The camera object carries the listener, rotateCamera and all the image-effect
        // components. SettingsControls reaches this object through menu.camera.
        menu.camera = Obj("MenuCamera", null, typeof(Camera), typeof(AudioListener), typeof(rotateCamera), typeof(Antialiasing), typeof(Bloom), typeof(ScreenSpaceAmbientObscurance),
            typeof(ScreenSpaceAmbientOcclusion), typeof(ColorCorrectionCurves), typeof(EdgeDetection), typeof(CreaseShading), typeof(DepthOfField));
        // rotateCamera slides the camera between z -12.6 and -2.61 and turns it from y 0.
        menu.camera.transform.position = new Vector3(3f, 7f, -12.8f);
        Camera cam = menu.camera.GetComponent<Camera>();
        // rotateCamera gets its Camera reference but starts disabled, so the camera stays at its
        // start position until another script enables it.
        cam.GetComponent<rotateCamera>().cam = cam;
        cam.GetComponent<rotateCamera>().enabled = false;

        // One array of four materials is passed to every car's changeVisualsScript, so all eight
        // cars share these same Material instances.
        Material[] paints = { new Material("Red"), new Material("Blue"), new Material("Green"), new Material("Black") };
        // The array is sized from Vehicles, but the carousel fields below read cars[0] to cars[7].
        // With fewer than eight entries that wiring throws IndexOutOfRangeException.
        GameObject[] cars = new GameObject[Vehicles.Length];
        for (int i = 0; i < cars.Length; i++)
        {
            // Each car root is named after its Vehicles entry, and its body child is named that
            // entry plus "Body".
            cars[i] = Obj(Vehicles[i], null, typeof(changeVisualsScript), typeof(carUpgradeScript));
            // Every car takes the same rotation, SplashScreen.vehicleRotation.
            cars[i].transform.localEulerAngles = SplashScreen.vehicleRotation;
            // All on show in the scene; NextVehicle.Start hides all but the saved one.
            changeVisualsScript visuals = cars[i].GetComponent<changeVisualsScript>();
            visuals.vehicleName = Vehicles[i];
            visuals.carMaterials = paints;
            visuals.body = Obj(Vehicles[i] + "Body", cars[i], typeof(MeshRenderer));
            carUpgradeScript upgrades = cars[i].GetComponent<carUpgradeScript>();
            upgrades.onlyShowVehicles = true;
            // Power rises by slot: index 0 gets 90 and index 7 gets 90 + 15 × 7 = 195.
            upgrades.enginePower = 90 + 15 * i;
            // Downforce runs from 0.5 at index 0 to 0.5 + 0.1 × 7 = 1.2 at index 7.
            upgrades.downforcePower = 0.5f + 0.1f * i;
        }

        // The water keeps two children as its high and low quality versions. The quality button
        // receives this object below.
        GameObject water = Obj("Water", null, typeof(LODWater));
        water.GetComponent<LODWater>().highQualityWater = Obj("HighWater", water);
        water.GetComponent<LODWater>().lowQualityWater = Obj("LowWater", water);
        // Terrain starts inactive and ground active. Both are handed to SettingsControls, which
        // stores them as settings.ground.
        GameObject terrain = Inactive(Obj("Terrain", null));
        GameObject ground = Obj("Ground", null);
        // No reference to the play services object is kept here.
        Obj("PlayServices", null, typeof(playServicesScript));

        // Only the Canvas component is disabled, and the object stays active. The start button,
        // the level info and every level button share this one component.
        Canvas loading = UI("LoadingCanvas", null, typeof(Canvas)).GetComponent<Canvas>();
        loading.enabled = false;
        GameObject cookies = Inactive(UI("CookieCanvas", null, typeof(Canvas)));
        // The OK button is a child of the inactive cookie canvas. It holds that canvas and the
        // camera for its return handler.
        cookiePolicy cookieOk = UI("CookieOkButton", cookies, typeof(Button), typeof(cookiePolicy)).GetComponent<cookiePolicy>();
        OnClick(cookieOk.gameObject, cookieOk.returnFromCookiesScreen);
        cookieOk.cookieCanvas = cookies;
        cookieOk.cam = cam;
        GameObject rating = Inactive(UI("RatingCanvas", null, typeof(Canvas)));
        GameObject info = Inactive(UI("InfoCanvas", null, typeof(Canvas)));
        menu.cheatSign = Inactive(UI("CheatSign", null, typeof(Canvas)));
        menu.joystickInfoCanvas = Inactive(UI("JoystickInfoCanvas", null, typeof(Canvas)));
        // The joystick info's back button calls the same hideSettingsCanvas handler as the
        // settings' back button.
        OnClick(UI("JoystickInfoBackButton", menu.joystickInfoCanvas), menu.hideSettingsCanvas);

        // The garage's buttons stand on a world-space canvas before the camera's start position;
        // the camera slides past it to the info, settings, cookie and rating screens.
        GameObject main = WorldCanvas("MenuCanvas", cam, 3f, 7f, -9f);
        // This single Text is shared as the money label by the menu controller, savingLoading,
        // buyVehicle, BuyLevel and every shareOnSM below.
        Text points = Label("Points", main, "Points: 0");
        menu.money = points;
        controller.GetComponent<savingLoading>().money = points;
        // The label starts at "TROOPER 4x4". Its GameObject becomes textCanvas for both carousel
        // buttons and the start button, and its Text becomes vehicleText.
        GameObject vehicleName = Label("VehicleName", main, "TROOPER 4x4").gameObject;
        // Hidden: the vehicle shown at start is owned (Ranger is free); nextVehicle shows it for locked ones.
        GameObject locked = Inactive(UI("LockedCanvas", main, typeof(Image)));
        // The cost text starts empty and sits under the locked canvas, so it is hidden with it.
        Text costs = Label("CostsText", locked, "");
        // The buy button is a child of the locked canvas and shares its visibility. It gets the
        // points label and the locked canvas it belongs to.
        GameObject buyButton = UI("BuyButton", locked, typeof(Button), typeof(buyVehicle));
        OnClick(buyButton, buyButton.GetComponent<buyVehicle>().toBuy);
        buyButton.GetComponent<buyVehicle>().money = points;
        buyButton.GetComponent<buyVehicle>().lockedCanvas = locked;
        // Both color buttons are children of colorChange. The carousel buttons get this object as
        // their colorChange.
        colorChangeMenu colorChange = UI("ColorChange", main, typeof(colorChangeMenu)).GetComponent<colorChangeMenu>();
        OnClick(UI("ColorUpButton", colorChange.gameObject), colorChange.upColor);
        OnClick(UI("ColorDownButton", colorChange.gameObject), colorChange.downColor);

        // The two carousel buttons read the same fields.
        NextVehicle next = UI("NextButton", main, typeof(Button), typeof(NextVehicle)).GetComponent<NextVehicle>();
        PreviousVehicle previous = UI("PreviousButton", main, typeof(Button), typeof(PreviousVehicle)).GetComponent<PreviousVehicle>();
        OnClick(next.gameObject, next.nextVehicle);
        OnClick(previous.gameObject, previous.previousVehicle);
        // Each line assigns one value to both buttons, so next and previous always hold identical
        // references.
        next.colorChange = previous.colorChange = colorChange.gameObject;
        // The car fields follow the Vehicles order: cars[0] is Ranger through cars[7] arielNomad.
        // Reordering Vehicles changes which object each field points to.
        next.Ranger = previous.Ranger = cars[0];
        next.Baja = previous.Baja = cars[1];
        next.LandRover = previous.LandRover = cars[2];
        next.RallyCarOne = previous.RallyCarOne = cars[3];
        next.RallyCarTwo = previous.RallyCarTwo = cars[4];
        next.monsterTruckOne = previous.monsterTruckOne = cars[5];
        next.monsterTruckTwo = previous.monsterTruckTwo = cars[6];
        next.arielNomad = previous.arielNomad = cars[7];
        next.textCanvas = previous.textCanvas = vehicleName;
        next.lockedCanvas = previous.lockedCanvas = locked;
        next.vehicleText = previous.vehicleText = vehicleName.GetComponent<Text>();
        next.costsText = previous.costsText = costs;
        next.buyButton = previous.buyButton = buyButton.GetComponent<Button>();
        // Besides the eight named fields, both buttons also get the whole array.
        next.vehicles = previous.vehicles = cars;
        next.menuController = previous.menuController = controller;

        // The start button receives the loading, cookie and rating canvases, the vehicle name
        // object, the controller and the camera.
        StartButton start = UI("StartButton", main, typeof(Button), typeof(StartButton)).GetComponent<StartButton>();
        OnClick(start.gameObject, start.startGame);
        start.loadingCanvas = loading;
        start.textCanvas = vehicleName;
        start.cookieCanvas = cookies;
        start.ratingCanvas = rating;
        start.menuController = controller;
        start.cam = cam;

        // The upgrade canvas is an inactive child of the main canvas. Its toggle button sits
        // directly on the main canvas.
        menu.upgradeCanvas = Inactive(UI("UpgradeCanvas", main, typeof(Canvas)));
        OnClick(UI("UpgradeButton", main), menu.showHideUpgradeCanvas);
        // OnClick returns the bar object it wired, which is stored as the controller's engine and
        // downforce upgrade fields.
        menu.engineUpgrade = OnClick(UpgradeBar("Engine", menu.upgradeCanvas), menu.buyEngineUpgrade);
        menu.downforceUpgrade = OnClick(UpgradeBar("Downforce", menu.upgradeCanvas), menu.buyDownforceUpgrade);

        goToSettingsCanvas toSettings = UI("SettingsButton", main, typeof(Button), typeof(goToSettingsCanvas)).GetComponent<goToSettingsCanvas>();
        // The settings button registers two handlers, one on its own script and one on the menu
        // controller.
        OnClick(toSettings.gameObject, toSettings.toSettingsCanvas, menu.showSettingsCanvas);
        toSettings.cam = cam;
        // The label's parent is the ControlsButton that OnClick returns. Its starting text
        // "Buttons" becomes the settings script's buttonText.
        toSettings.buttonText = Label("ControlsText", OnClick(UI("ControlsButton", main), toSettings.changeControllerType), "Buttons");
        ChangeQuality quality = UI("QualityButton", main, typeof(Button), typeof(ChangeQuality)).GetComponent<ChangeQuality>();
        OnClick(quality.gameObject, quality.cheangeLevelQuality);
        // The quality label starts at "LOW" and is a child of the quality button.
        quality.qualityText = Label("QualityButtonText", quality.gameObject, "LOW");
        quality.waterQuality = water;

        viewInfo infoButton = UI("InfoButton", main, typeof(Button), typeof(viewInfo)).GetComponent<viewInfo>();
        OnClick(infoButton.gameObject, infoButton.viewGameInfo);
        // The info canvas's back button calls the info button's own return handler.
        OnClick(UI("InfoBackButton", info), infoButton.returnFromInfoScreen);
        infoButton.cam = cam;
        infoButton.infoCanvas = info;
        infoButton.levelController = controller;
        // The rate button carries an Image, which is stored as rateImage. Its now and later
        // buttons live on the rating canvas.
        rateGameScript rate = UI("RateButton", main, typeof(Image), typeof(Button), typeof(rateGameScript)).GetComponent<rateGameScript>();
        OnClick(rate.gameObject, rate.showRatingCanvas);
        OnClick(UI("RateNowButton", rating), rate.rateMyGame);
        OnClick(UI("RateLaterButton", rating), rate.hideRatingCanvas);
        rate.cam = cam;
        rate.rateImage = rate.GetComponent<Image>();
        // iOSrate gets an empty Sprite created in code.
        rate.iOSrate = new Sprite();
        rate.ratingCanvas = rating;
        GameObject exit = UI("ExitButton", main, typeof(Button), typeof(ExitButton));
        OnClick(exit, exit.GetComponent<ExitButton>().quitGame);
        GameObject billboard = UI("Billboard", main, typeof(Button), typeof(openBillboardAd));
        OnClick(billboard, billboard.GetComponent<openBillboardAd>().openGPSspeedometer);
        // The billboard script holds a reference to its own object.
        billboard.GetComponent<openBillboardAd>().billboard = billboard;
        billboard.GetComponent<openBillboardAd>().link = "https://play.google.com/store/apps/details?id=com.example.gpsspeedometer";

        // The array is complete before the loop, because each component reads all three entries.
        Button[] shares = { UI("FacebookButton", main, typeof(Button)).GetComponent<Button>(), UI("TwitterButton", main, typeof(Button)).GetComponent<Button>(), UI("GooglePlusButton", main, typeof(Button)).GetComponent<Button>() };
        foreach (Button button in shares)
        {
            // Each button gets its own shareOnSM. All three components hold the same three buttons
            // and the shared points label.
            shareOnSM share = button.gameObject.AddComponent<shareOnSM>();
            share.FacebookButton = shares[0];
            share.TwitterButton = shares[1];
            share.GooglePlusButton = shares[2];
            share.money = points;
        }
        // Each button's click calls the method of the component on that same button.
        OnClick(shares[0].gameObject, shares[0].GetComponent<shareOnSM>().shareOnFacebook);
        OnClick(shares[1].gameObject, shares[1].GetComponent<shareOnSM>().shareOnTwitter);
        OnClick(shares[2].gameObject, shares[2].GetComponent<shareOnSM>().shareOnGooglePlus);

        // The level selection and its leaderboards: where the camera looks once rotateCamera has
        // turned it (a quarter of a turn and more) from its start position.
        GameObject levels = WorldCanvas("LevelSelection", cam, 7.5f, 7f, -15f);
        // No script opens this panel, so it starts open beside the level selection.
        GameObject leaderboards = WorldCanvas("Leaderboards", cam, 7.5f, 7f, -15f);
        // The leaderboards canvas gets both the menu script and the leaderboard UI. It sits at the
        // same position as the level selection.
        leaderboards.AddComponent<leaderboardsMenu>();
        leaderboards.AddComponent<ESL_LeaderboardUI>();
        OnClick(UI("CloseLeaderboardsButton", leaderboards), leaderboards.GetComponent<leaderboardsMenu>().hideLeaderboards);
        // The level name label starts at "Dunes", the same name set as the leaderboard name below.
        leaderboards.GetComponent<leaderboardsMenu>().levelName = Tmp("LeaderboardLevelName", leaderboards, "Dunes");
        leaderboards.GetComponent<leaderboardsMenu>().levelSelectionMenu = levels;
        ESL_LeaderboardUI steamBoard = leaderboards.GetComponent<ESL_LeaderboardUI>();
        steamBoard.EntriesContainer = UI("EntriesContainer", leaderboards);
        // One visible row is made under the entries container.
        LeaderboardRow("LeaderboardEntry", steamBoard.EntriesContainer);
        // A second row with no parent is turned into a template by Engine.MakeTemplate and used as
        // the entry prefab.
        steamBoard.LBEntryPrefab = Engine.MakeTemplate(LeaderboardRow("LeaderboardEntry", null).gameObject);
        // The player's own row sits directly on the leaderboards canvas, outside the entries
        // container.
        steamBoard.yourEntryUI = LeaderboardRow("YourEntry", leaderboards);
        steamBoard.Fetch_IDField = UI("FetchIdField", leaderboards, typeof(InputField)).GetComponent<InputField>();
        steamBoard.Upload_IDField = UI("UploadIdField", leaderboards, typeof(InputField)).GetComponent<InputField>();
        steamBoard.Upload_ScoreField = UI("UploadScoreField", leaderboards, typeof(InputField)).GetComponent<InputField>();
        steamBoard.leaderboardName = "Dunes";

        levelInfoScript levelInfo = UI("LevelInfo", levels, typeof(levelInfoScript)).GetComponent<levelInfoScript>();
        // The start-level button is a child of the level info, stored as its Button.
        levelInfo.startLevelButton = OnClick(UI("StartLevelButton", levelInfo.gameObject), levelInfo.startLevel).GetComponent<Button>();
        OnClick(UI("LapsUpButton", levelInfo.gameObject), levelInfo.upLaps);
        OnClick(UI("LapsDownButton", levelInfo.gameObject), levelInfo.downLaps);
        OnClick(UI("ShowLeaderboardsButton", levels), levelInfo.showHideLeaderboards);
        levelInfo.levelNameText = Tmp("LevelNameText", levelInfo.gameObject, "Dunes");
        levelInfo.lapTimeText = Tmp("BestTimeText", levelInfo.gameObject, "");
        levelInfo.numOfLapsText = Tmp("LapsText", levelInfo.gameObject, "2");
        levelInfo.loadingCanvas = loading;
        levelInfo.menuController = controller;
        levelInfo.levelName = "Dunes";
        levelInfo.leaderboards = leaderboards;
        // Three arrays run parallel to Levels by index: shown names, Android board ids and iOS
        // board ids.
        levelInfo.levelsNames = Levels.Select(Shown).ToArray();
        levelInfo.androidLeaderboard = Levels.Select(Board).ToArray();
        // iOS ids are built from the shown names, not from Levels, so a shown name N gives
        // "ios.board" + N.
        levelInfo.iosLeaderboard = levelInfo.levelsNames.Select(level => "ios.board" + level).ToArray();

        // Unlock and cancel both start inactive. BuyLevel and cancelBuy are given the same pair of
        // Button references below.
        GameObject unlock = Inactive(UI("UnlockButton", levels, typeof(Button), typeof(BuyLevel)));
        GameObject cancel = Inactive(UI("CancelButton", levels, typeof(Button), typeof(cancelBuy)));
        BuyLevel buyLevel = unlock.GetComponent<BuyLevel>();
        OnClick(unlock, buyLevel.toBuy);
        OnClick(cancel, cancel.GetComponent<cancelBuy>().canselBuyingLevel);
        buyLevel.levelLockBG = UI("UnlockBackground", unlock, typeof(Image)).GetComponent<Image>();
        buyLevel.padlockLevel = UI("UnlockPadlock", unlock, typeof(Image)).GetComponent<Image>();
        buyLevel.money = points;
        buyLevel.buyLevel = unlock.GetComponent<Button>();
        buyLevel.cancelBuying = cancel.GetComponent<Button>();
        cancel.GetComponent<cancelBuy>().buyLevel = buyLevel.buyLevel;
        cancel.GetComponent<cancelBuy>().cancelBuying = buyLevel.cancelBuying;
        // Each level button gets the shared loading canvas, unlock and cancel buttons, level info
        // and its own name and cost.
        for (int i = 0; i < Levels.Length; i++)
        {
            openLevel level = UI("Level" + Levels[i], levels, typeof(Button), typeof(openLevel)).GetComponent<openLevel>();
            OnClick(level.gameObject, level.openSelectedLevel);
            level.loadingCanvas = loading;
            level.unlockButton = unlock;
            level.cancelButton = cancel;
            // Only the first level gets levelOne = 1.
            level.levelOne = i == 0 ? 1 : 0;
            level.levelInfo = levelInfo.gameObject;
            level.levelName = Levels[i];
            // The cost is 5000 × index: 0 for the first level, 5000 for the second, 10000 for the
            // third.
            level.levelCost = 5000 * i;
            // openLevel reads a locked level's children 0, 1 and 3.
            if (i > 0)
            {
                UI(Levels[i] + "LockedImage", level.gameObject, typeof(Image));
                UI(Levels[i] + "Padlock", level.gameObject, typeof(Image));
            }
            // For a locked level the title lands at child 2, between the padlock and the cost. For
            // the first level it is child 0. It reads levelsNames, which is filled before this
            // loop.
            Label(Levels[i] + "Title", level.gameObject, levelInfo.levelsNames[i]);
            if (i > 0)
            {
                // The cost label comes after the title so that it lands at child 3.
                Label(Levels[i] + "Cost", level.gameObject, level.levelCost.ToString());
            }
        }
        backToVehicles back = UI("BackToVehicles", levels, typeof(Button), typeof(backToVehicles)).GetComponent<backToVehicles>();
        OnClick(back.gameObject, back.backToVeh);
        back.cam = cam;

        // The settings canvas sits at the root, not under the main canvas, and starts inactive.
        GameObject settings = Inactive(UI("SettingsCanvas", null, typeof(Canvas), typeof(settingsScript)));
        // The settings' back button; the joystick info has its own.
        OnClick(UI("SettingsBackButton", settings), menu.hideSettingsCanvas, toSettings.returnFromSettingsCanvas);
        menu.settingsCanvas = settings;
        toSettings.settingsCanvas = settings;
        // Only these four canvases are listed. The loading, cookie, rating, info, cheat and
        // joystick canvases are not in the array.
        menu.canvasesToDestroy = new GameObject[] { main, levels, leaderboards, settings };
        // This runs last because SettingsControls reads menu.camera and menu.joystickInfoCanvas,
        // both set above.
        SettingsControls(settings.GetComponent<settingsScript>(), menu, terrain, ground);
    }

    /// <summary>
    /// The settings canvas's tabs and controls, each control's listener wired to its handler.
    /// </summary>
    static void SettingsControls(settingsScript settings, MenuControllerScript menu, GameObject terrain, GameObject ground)
    {
        // The camera and the joystick info canvas are read from the menu controller, so Menu must
        // set them before this call.
        settings.mainCam = menu.camera.GetComponent<Camera>();
        settings.menuController = menu.gameObject;
        settings.joystickInfoCanvas = menu.joystickInfoCanvas;
        settings.ground = new GameObject[] { terrain, ground };
        settings.cursorTexture = new Texture2D();
        // The scroll view's content starts as the general panel, the only panel created active.
        settings.scrolRect = UI("SettingsScroll", settings.gameObject, typeof(ScrollRect)).GetComponent<ScrollRect>();
        settings.generalSettingsMenu = UI("GeneralSettings", settings.gameObject);
        settings.soundSettingsMenu = Inactive(UI("SoundSettings", settings.gameObject));
        settings.keysSettingsMenu = Inactive(UI("KeysSettings", settings.gameObject));
        settings.videoSettingsMenu = Inactive(UI("VideoSettings", settings.gameObject));
        settings.scrolRect.content = settings.generalSettingsMenu.GetComponent<RectTransform>();
        settings.showGenSettingsButton = OnClick(UI("GeneralTab", settings.gameObject), settings.showGeneralSettings).GetComponent<Button>();
        // The general tab starts non-interactable, matching its panel being the one shown.
        settings.showGenSettingsButton.interactable = false;
        settings.showSoundSettingsButton = OnClick(UI("SoundTab", settings.gameObject), settings.showSoundSettings).GetComponent<Button>();
        settings.showKeysSettingsButton = OnClick(UI("KeysTab", settings.gameObject), settings.showKeysSettings).GetComponent<Button>();
        settings.showVideoSettingsButton = OnClick(UI("VideoTab", settings.gameObject), settings.showVideoSettings).GetComponent<Button>();

        GameObject general = settings.generalSettingsMenu;
        // Slide and Switch attach handlers that ignore the new value. Each handler here is a
        // parameterless method on the settings script.
        settings.sensitivitySlider = Slide("SensitivitySlider", general, settings.changeSensitivity);
        settings.wheelSize = Slide("WheelSizeSlider", general, settings.setWheelSize);
        // These toggles start off and the two below start on. Switch sets each state before adding
        // its listener, so these start values call no handler.
        settings.camFollowPlayerWhenFallen = Switch("FollowWhenFallenToggle", general, false, settings.followWhenFalls);
        settings.invertYtoggle = Switch("InvertYToggle", general, false, settings.toInvertY);
        settings.invertXtoggle = Switch("InvertXToggle", general, false, settings.toInvertX);
        settings.seeGroundToggle = Switch("SeeGroundToggle", general, false, settings.seeTerrainGround);
        settings.rotateTowardsPlayerToggle = Switch("RotateTowardsPlayerToggle", general, false, settings.rotateTowardsPl);
        settings.showPickupAnimToggle = Switch("ShowPickupAnimToggle", general, true, settings.showHidePickupAnim);
        settings.useControllerToggle = Switch("UseControllerToggle", general, true, settings.enableController);
        // The controller-type label starts at "Wheel" and is a child of its button.
        settings.controllerTypeText = Label("ControllerTypeText", OnClick(UI("ControllerTypeButton", general), settings.changeControllerType), "Wheel");
        OnClick(UI("ControllerInfoButton", general), settings.showControllerTypeSettings);
        settings.holdKeyToRunOption = UI("HoldKeyToRunOption", general);
        // The shift toggle is a child of the hold-key option object, so hiding that object also
        // hides the toggle.
        settings.holdShiftToRunToggle = Switch("HoldShiftToRunToggle", settings.holdKeyToRunOption, true, settings.hstr);
        // The units button calls the menu controller's changeUnits, not a settings method, and its
        // label goes to menu.units.
        menu.units = Label("UnitsText", OnClick(UI("UnitsButton", general), menu.changeUnits), "Metric");
        menu.plateSettingsText = UI("PlateInput", general, typeof(InputField)).GetComponent<InputField>();

        // All three volume sliders sit under the sound panel.
        settings.musicVolSlider = Slide("MusicVolSlider", settings.soundSettingsMenu, settings.changeMusicVol);
        settings.otherSoundsVolSlider = Slide("OtherVolSlider", settings.soundSettingsMenu, settings.changeOtherVol);
        settings.engineVolSliver = Slide("EngineVolSlider", settings.soundSettingsMenu, settings.changeEngineVol);

        GameObject video = settings.videoSettingsMenu;
        settings.qualityText = Label("QualityText", OnClick(UI("QualitySettingButton", video), settings.setQuality), "");
        settings.screenResDropdown = UI("ResolutionDropdown", video, typeof(Dropdown)).GetComponent<Dropdown>();
        // The listener drops the chosen index and calls changeScreenResolution with no argument.
        settings.screenResDropdown.onValueChanged.AddListener(index => settings.changeScreenResolution());
        // Widths and heights pair by index: 0 is 1920×1080, 1 is 1280×720, 2 is 960×540.
        settings.screenWidths = new int[] { 1920, 1280, 960 };
        settings.screenHeights = new int[] { 1080, 720, 540 };
        // Each effect gets an On/Off button on the video panel. The returned label is stored as
        // that effect's text.
        settings.antialiasingText = Effect("Antialiasing", video, settings.setAntialiasing);
        settings.bloomText = Effect("Bloom", video, settings.setBloom);
        settings.ambientObscuranceText = Effect("AmbientObscurance", video, settings.setAmbientObscurance);
        settings.ambientOcclusionText = Effect("AmbientOcclusion", video, settings.setAmbientOcclusion);
        settings.colorCorrectionCurvesText = Effect("ColorCorrectionCurves", video, settings.setColorCorrectionCurves);
        settings.edgeDetectionText = Effect("EdgeDetection", video, settings.setEdgeDetection);
        settings.depthOfFieldText = Effect("DepthOfField", video, settings.setDOF);
        settings.motionBlurText = Effect("MotionBlur", video, settings.setMotionBlur);

        checkForDuplicateKeys comparer = UI("KeysComparer", settings.keysSettingsMenu, typeof(checkForDuplicateKeys)).GetComponent<checkForDuplicateKeys>();
        // The duplicate-key message starts inactive and holds its key text and OK button.
        comparer.duplicateMessage = Inactive(UI("DuplicateMessage", settings.keysSettingsMenu, typeof(Image)));
        comparer.duplicateKeyInMessage = Tmp("DuplicateKeyText", comparer.duplicateMessage, "");
        OnClick(UI("DuplicateOkButton", comparer.duplicateMessage), comparer.duplicateMessageHide);
        // Functions and default keys pair by index: Forward W, Backward S, Left A, Right D.
        string[] functions = { "Forward", "Backward", "Left", "Right" };
        string[] keys = { "W", "S", "A", "D" };
        // allKeys is sized from functions and filled by the loop at the same index, so its order
        // matches functions.
        comparer.allKeys = new Text[functions.Length];
        for (int i = 0; i < functions.Length; i++)
        {
            // Each key button gets its function, starting key and label, plus the comparer object
            // it reports to.
            buttonsSettings key = UI("Key" + functions[i], settings.keysSettingsMenu, typeof(Button), typeof(buttonsSettings)).GetComponent<buttonsSettings>();
            OnClick(key.gameObject, key.changeKey);
            key.keyFunction = functions[i];
            key.assignedKey = keys[i];
            key.keyText = Label("Key" + functions[i] + "Text", key.gameObject, keys[i]);
            key.allKeysComparer = comparer.gameObject;
            comparer.allKeys[i] = key.keyText;
        }
    }

    /// <summary>
    /// An upgrade button: child 0 holds the level and price labels, 2 and 3 the upgraded and
    /// current power bars.
    /// </summary>
    static GameObject UpgradeBar(string name, GameObject parent)
    {
        GameObject bar = UI(name + "Upgrade", parent, typeof(Image), typeof(Button));
        GameObject labels = UI(name + "Labels", bar);
        // Every bar starts at level "0/3" with price "500p".
        Tmp(name + "Level", labels, "0/3");
        Tmp(name + "Price", labels, "500p");
        // The title label is added after the labels group and before the two bars, which puts the
        // bars at children 2 and 3.
        Label(name + "Title", bar, name.ToUpper());
        UI(name + "UpgradedBar", bar, typeof(Image));
        UI(name + "PowerBar", bar, typeof(Image));
        return bar;
    }

    /// <summary>
    /// An effect's switch: a button with its On / Off label.
    /// </summary>
    static Text Effect(string name, GameObject parent, UnityAction change)
    {
        // The label is a child of the button that OnClick returns and starts at "On".
        return Label(name + "Text", OnClick(UI(name + "Button", parent), change), "On");
    }

    /// <summary>
    /// Builds a row with rank, name and score labels, each starting at "-". A null parent is used
    /// when the row becomes a template.
    /// </summary>
    static ESL_LeaderboardEntryUI LeaderboardRow(string name, GameObject parent)
    {
        ESL_LeaderboardEntryUI row = UI(name, parent, typeof(ESL_LeaderboardEntryUI)).GetComponent<ESL_LeaderboardEntryUI>();
        row.RankText = Label(name + "Rank", row.gameObject, "-");
        row.PlayerNameText = Label(name + "Name", row.gameObject, "-");
        row.ScoreText = Label(name + "Score", row.gameObject, "-");
        return row;
    }

    /// <summary>
    /// Adds a child object with a Text component and sets its text. Most builders above use it for
    /// their labels.
    /// </summary>
    static Text Label(string name, GameObject parent, string text)
    {
        Text label = UI(name, parent, typeof(Text)).GetComponent<Text>();
        label.text = text;
        return label;
    }

    /// <summary>
    /// Same as Label, but with a TextMeshProUGUI component.
    /// </summary>
    static TextMeshProUGUI Tmp(string name, GameObject parent, string text)
    {
        TextMeshProUGUI label = UI(name, parent, typeof(TextMeshProUGUI)).GetComponent<TextMeshProUGUI>();
        label.text = text;
        return label;
    }

    static Slider Slide(string name, GameObject parent, Action changed)
    {
        Slider slider = UI(name, parent, typeof(Slider)).GetComponent<Slider>();
        // The float value is dropped, so any parameterless handler can be attached.
        slider.onValueChanged.AddListener(value => changed());
        return slider;
    }

    static Toggle Switch(string name, GameObject parent, bool on, Action changed)
    {
        Toggle toggle = UI(name, parent, typeof(Toggle)).GetComponent<Toggle>();
        // The state is set before the listener is added, so the starting value calls no handler
        // from here.
        toggle.isOn = on;
        toggle.onValueChanged.AddListener(value => changed());
        return toggle;
    }
}
