/*
 * Holds fixed lists of container names to show for each screen action; GetContainersToHide holds
 * the matching lists to hide.
 */
using UnityEngine;

public class GetContainersToShow  {

    //container to show at the start(not generic)
    public static readonly string[] initShow = {"MainContainer","TittleScreenContainer","MenuBordersContainer","MainMenuContainer","LogoContainer","MenuButtonsContainer","RestoreButton"};
    public static readonly string[] settingsShow = { "SettingsContainer" };
    public static readonly string[] languageShow = { "LanguageContainer" };
    public static readonly string[] settingsLanguageBackShow = { "MainMenuContainer", "RestoreButton" };

    /// <summary>
    /// Identical to restartShow; both list the four in-game containers.
    /// </summary>
    public static readonly string[] playShow = { "GameContainer", "GameTopContainer", "AnswerContainer", "GameBotContainer" };
    /// <summary>
    /// Same two names as playSettingsBackHide, in the other order.
    /// </summary>
    public static readonly string[] playSettingsShow = { "PopUpContainer", "PlaySettingsContainer" };
    /// <summary>
    /// Same two names as playHelpBackHide, in the other order.
    /// </summary>
    public static readonly string[] playHelpShow = { "PopUpContainer", "HelpContainer" };

    public static readonly string[] restartShow = { "GameContainer", "GameTopContainer", "AnswerContainer", "GameBotContainer" };
    public static readonly string[] homeShow = { "TittleScreenContainer" };
    /// <summary>
    /// victoryLostLifeHide hides both of these again, together with VictoryContainer.
    /// </summary>
    public static readonly string[] lifeLostShow = { "LostLifeContainer", "PopUpContainer" };
    public static readonly string[] victoryShow = { "VictoryContainer","PopUpContainer" };
    /// <summary>
    /// Of the hide lists, only restartHomeHide names GameOverContainer.
    /// </summary>
    public static readonly string[] gameOverShow = { "GameOverContainer", "PopUpContainer" };
}
