/*
 * Holds fixed lists of container names to hide for each screen action. For example,
 * settingsLanguageHide names the same two objects that settingsLanguageBackShow shows again.
 */
using UnityEngine;

public class GetContainersToHide {

    /// <summary>
    /// Read once, when this type's static fields are initialized. It is null if
    /// SetContainerHashTable has not run by then, and later rebuilds, which create a new array, are
    /// not seen.
    /// </summary>
    public static readonly string[] initHide = GetContainers.GetAllContainers();

    public static readonly string[] settingsLanguageHide = { "MainMenuContainer", "RestoreButton" };
    public static readonly string[] settingsBackHide = { "SettingsContainer" };
    public static readonly string[] languageBackHide = { "LanguageContainer" };

    public static readonly string[] playHide = { "TittleScreenContainer" };
    public static readonly string[] playSettingsBackHide = { "PlaySettingsContainer", "PopUpContainer" };
    public static readonly string[] playHelpBackHide = { "HelpContainer", "PopUpContainer" };

    /// <summary>
    /// Hides the four containers that playShow shows, plus the popup and result containers.
    /// </summary>
    public static readonly string[] restartHomeHide = { "PopUpContainer", "GameOverContainer", "VictoryContainer", "PlaySettingsContainer", "GameContainer", "GameTopContainer", "AnswerContainer", "GameBotContainer" };
    public static readonly string[] victoryLostLifeHide = { "VictoryContainer", "PopUpContainer", "LostLifeContainer" };
}
