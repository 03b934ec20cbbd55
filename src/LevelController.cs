using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Runs the screens and the rounds: shows and hides containers through the lists, loads each level
/// from the XML and checks the answers.
/// </summary>
public class LevelController : MonoBehaviour {

    public AnimationPlayer m_animationPlayer;
    public CheckLevels m_checkLevels;
    public LostLifeAnimation m_lostLifeAnimation;
    public Text m_livesText;
    public Text m_solutionText;

    public Level[] _allLevels;
    public int _currentRound;
    public GameObject _question;
    public GameObject[] _answerObjects;
    public Button[] _answerButton = new Button[4];
    public Image[] _answerImage = new Image[4];
    public Text[] _answerTexts = new Text[4];

    static readonly string[] _answerNames = { "FirstAnswer", "SecondAnswer", "ThirdAnswer", "FourthAnswer" };
    const int _startLives = 3;
    int _lives;
    bool _rightAnswer;

    /// <summary>
    /// Runs while every container and answer is still active, so the indexes find them all.
    /// </summary>
    void Awake()
    {
        XmlController.LoadLanguages();
        _allLevels = XmlController.GetLevels();
        GetContainers.SetContainerHashTable();
        GetAnswers.SetAnswersHashTable();

        _answerObjects = GetAnswers.GetAllAnswers(_answerNames);
        for (int i = 0; i < _answerObjects.Length; i++)
        {
            _answerButton[i] = _answerObjects[i].GetComponent<Button>();
            _answerImage[i] = _answerObjects[i].GetComponent<Image>();
            _answerTexts[i] = _answerObjects[i].GetComponent<Text>();
        }
    }

    void Start()
    {
        SetContainers(GetContainersToHide.initHide, false);
        SetContainers(GetContainersToShow.initShow, true);
        m_animationPlayer.StartEntryAnimations();
        m_checkLevels.SetPrefabs();
        m_checkLevels.ResetPrefabs();
    }

    static void SetContainers(string[] names, bool active)
    {
        foreach (GameObject container in GetContainers.GetMultipleContainers(names))
        {
            container.SetActive(active);
        }
    }

    #region Screens

    public void OnSettingsClick()
    {
        SetContainers(GetContainersToHide.settingsLanguageHide, false);
        SetContainers(GetContainersToShow.settingsShow, true);
        m_animationPlayer.MenuSettingsLanguageOut();
        m_animationPlayer.SettingsIn();
    }

    public void OnSettingsBackClick()
    {
        SetContainers(GetContainersToHide.settingsBackHide, false);
        SetContainers(GetContainersToShow.settingsLanguageBackShow, true);
        m_animationPlayer.SettingsOut();
        m_animationPlayer.MenuSettingsLanguageIn();
    }

    public void OnLanguageClick()
    {
        SetContainers(GetContainersToHide.settingsLanguageHide, false);
        SetContainers(GetContainersToShow.languageShow, true);
        m_animationPlayer.MenuSettingsLanguageOut();
    }

    public void OnLanguageBackClick()
    {
        SetContainers(GetContainersToHide.languageBackHide, false);
        SetContainers(GetContainersToShow.settingsLanguageBackShow, true);
        m_animationPlayer.MenuSettingsLanguageIn();
    }

    public void OnPlayClick()
    {
        SetContainers(GetContainersToHide.playHide, false);
        SetContainers(GetContainersToShow.playShow, true);
        m_animationPlayer.MenuPlayOut();
        m_animationPlayer.PlayIn();
        NewGame();
    }

    public void OnHelpClick()
    {
        SetContainers(GetContainersToShow.playHelpShow, true);
        m_animationPlayer.HelpIn();
    }

    public void OnHelpBackClick()
    {
        SetContainers(GetContainersToHide.playHelpBackHide, false);
        m_animationPlayer.HelpOut();
    }

    //Pause
    public void OnPlaySettingsClick()
    {
        SetContainers(GetContainersToShow.playSettingsShow, true);
        m_animationPlayer.PauseIn();
    }

    public void OnPlaySettingsBackClick()
    {
        SetContainers(GetContainersToHide.playSettingsBackHide, false);
        m_animationPlayer.PauseOut();
    }

    public void OnRestartClick()
    {
        m_checkLevels.CheckOutLevel();
        SetContainers(GetContainersToHide.restartHomeHide, false);
        SetContainers(GetContainersToShow.restartShow, true);
        m_animationPlayer.PlayIn();
        NewGame();
    }

    public void OnHomeClick()
    {
        m_checkLevels.CheckOutLevel();
        SetContainers(GetContainersToHide.restartHomeHide, false);
        SetContainers(GetContainersToShow.homeShow, true);
        m_animationPlayer.MenuPlayIn();
    }

    #endregion

    #region Rounds

    void NewGame()
    {
        _currentRound = 0;
        _lives = _startLives;
        PlayerPrefs.SetInt("thq3_17", 0);
        m_lostLifeAnimation.ResetAnimationLives();
        LoadRound();
    }

    void LoadRound()
    {
        m_checkLevels.ResetPrefabs();
        Level level = _allLevels[_currentRound];
        _question.GetComponent<Text>().text = level.question;
        for (int i = 0; i < _answerTexts.Length; i++)
        {
            _answerTexts[i].text = level.Answers[i];
        }
        m_livesText.text = _lives.ToString();
        m_checkLevels.CheckInLevel();
    }

    /// <summary>
    /// The number that the object's name stands for; CheckLevels renames objects to these names.
    /// </summary>
    public void OnAnswerClick(GameObject answer)
    {
        switch (answer.name)
        {
            case "MinusOne":
                CheckAnswer(-1);
                break;
            case "AnswerZero":
                CheckAnswer(0);
                break;
            case "FirstAnswer":
                CheckAnswer(1);
                break;
            case "SecondAnswer":
                CheckAnswer(2);
                break;
            case "ThirdAnswer":
                CheckAnswer(3);
                break;
            case "FourthAnswer":
                CheckAnswer(4);
                break;
        }
    }

    /// <summary>
    /// A wrong answer costs the lives that "thq3_17_lives" holds and adds one to "thq3_17".
    /// </summary>
    public void CheckAnswer(int answer)
    {
        Level level = _allLevels[_currentRound];
        _rightAnswer = answer == int.Parse(level.correctAnswer);

        if (_rightAnswer)
        {
            m_solutionText.text = level.solution;
            SetContainers(GetContainersToShow.victoryShow, true);
            m_animationPlayer.VictoryIn();
        }
        else
        {
            PlayerPrefs.SetInt("thq3_17", PlayerPrefs.GetInt("thq3_17", 0) + 1);
            _lives = Mathf.Max(_lives - PlayerPrefs.GetInt("thq3_17_lives", 1), 0);

            if (_lives > 0)
            {
                SetContainers(GetContainersToShow.lifeLostShow, true);
                m_animationPlayer.LostLifeIn();
                m_lostLifeAnimation.OnLostLife();
            }
            else
            {
                SetContainers(GetContainersToShow.gameOverShow, true);
                m_animationPlayer.GameOverIn();
            }
        }
        m_livesText.text = _lives.ToString();
    }

    /// <summary>
    /// Closes the victory or lost-life popup. After a right answer the next level comes, and after
    /// the last one the title.
    /// </summary>
    public void OnNextClick()
    {
        SetContainers(GetContainersToHide.victoryLostLifeHide, false);
        if (!_rightAnswer)
        {
            return;
        }
        _rightAnswer = false;

        if (_currentRound == _allLevels.Length - 1)
        {
            OnHomeClick();
            return;
        }
        m_checkLevels.CheckOutLevel();
        _currentRound++;
        LoadRound();
        m_animationPlayer.PlayNextIn();
    }

    /// <summary>
    /// The reward of the video on the game-over popup: the same round again with full lives.
    /// </summary>
    public void OnWatchedVideo()
    {
        m_checkLevels.CheckOutLevel();
        _lives = _startLives;
        m_lostLifeAnimation.ResetAnimationLives();
        SetContainers(GetContainersToHide.restartHomeHide, false);
        SetContainers(GetContainersToShow.restartShow, true);
        m_animationPlayer.GameOverOut();
        LoadRound();
    }

    #endregion
}
