using TMPro;
using UnityEngine;
using UnityEngine.UI;

public static partial class Scenes
{
    // TEMPORARY: only what a player needs to reach a race, until the menu branch is merged.
    static void Menu()
    {
        GameObject controller = Obj("MENU_CONTROLLER", null, typeof(AudioSource), typeof(MenuControllerScript), typeof(musicPlay));
        MenuControllerScript menu = controller.GetComponent<MenuControllerScript>();
        menu.canvasesToDestroy = new GameObject[0];
        menu.music = controller.GetComponent<AudioSource>();
        menu.units = UI("Units", null, typeof(Text)).GetComponent<Text>();
        menu.plateSettingsText = UI("PlateText", null, typeof(InputField)).GetComponent<InputField>();
        menu.cheatSign = UI("CheatSign", null);
        menu.cheatSign.SetActive(false);
        menu.camera = Obj("MenuCamera", null, typeof(Camera), typeof(UnityStandardAssets.ImageEffects.Antialiasing), typeof(UnityStandardAssets.ImageEffects.Bloom), typeof(UnityStandardAssets.ImageEffects.ScreenSpaceAmbientObscurance), typeof(UnityStandardAssets.ImageEffects.ScreenSpaceAmbientOcclusion), typeof(UnityStandardAssets.ImageEffects.ColorCorrectionCurves), typeof(UnityStandardAssets.CinematicEffects.DepthOfField), typeof(UnityStandardAssets.ImageEffects.EdgeDetection));

        GameObject info = UI("LevelInfo", null, typeof(levelInfoScript));
        levelInfoScript levelInfo = info.GetComponent<levelInfoScript>();
        levelInfo.startLevelButton = UI("StartLevelButton", info, typeof(Button)).GetComponent<Button>();
        levelInfo.lapTimeText = UI("LapTime", info, typeof(TextMeshProUGUI)).GetComponent<TextMeshProUGUI>();
        levelInfo.levelNameText = UI("LevelName", info, typeof(TextMeshProUGUI)).GetComponent<TextMeshProUGUI>();
        levelInfo.numOfLapsText = UI("NumOfLaps", info, typeof(TextMeshProUGUI)).GetComponent<TextMeshProUGUI>();
        levelInfo.loadingCanvas = UI("LoadingCanvas", null, typeof(Canvas)).GetComponent<Canvas>();
        levelInfo.menuController = controller;
        GameObject unlock = UI("UnlockLevel", null, typeof(Button), typeof(BuyLevel));
        GameObject cancel = UI("CancelUnlock", null, typeof(Button));
        foreach (string level in Levels)
        {
            GameObject button = UI("Level" + level, null, typeof(Button), typeof(openLevel));
            openLevel open = button.GetComponent<openLevel>();
            open.levelName = level;
            open.levelOne = level == "SandRacer" ? 1 : 0;
            open.levelInfo = info;
            open.unlockButton = unlock;
            open.cancelButton = cancel;
            for (int i = 0; i < 4; i++)
            {
                UI("Level" + level + "Lock" + i, button);
            }
        }
    }
}
