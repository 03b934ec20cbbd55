using System.Linq;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.Purchasing;
using UnityEngine.UI;
using Facebook.Unity;
using Xunit;

// The engine stand-in holds static state.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test runs the game as the example joins it, with the player's taps, waits and pauses.
/// </summary>
public class GameTests
{
    /// <summary>
    /// xUnit builds a new GameTests for every test, so Program.Start runs once per test and this
    /// field is that run's level controller.
    /// </summary>
    readonly LevelController _level = Program.Start();

    /// <summary>
    /// Commands run strictly in the order given, each finishing before the next, so "tap
    /// PlayButton", "tap FirstAnswer" answers only after the game screen is up.
    /// </summary>
    static void Do(params string[] commands)
    {
        foreach (string command in commands)
            Program.Command(command);
    }

    /// <summary>
    /// This uses activeInHierarchy, so a container counts as hidden when it or any parent is
    /// inactive, even if its own flag is on.
    /// </summary>
    static bool Shown(string container)
    {
        return GetContainers.GetSingleContainer(container).activeInHierarchy;
    }

    /// <summary>
    /// The lives are read from the displayed text, so "3" at the start and "0" at game over are
    /// what the player sees.
    /// </summary>
    string Lives { get { return _level.m_livesText.text; } }

    // Answers the level before it right and goes on with Next.
    void Jump(int levelNumber)
    {
        // _allLevels is zero-based while level numbers start at "1", so level N sits at index N-1
        // and the level before it at N-2. For example, Jump(13) sets round 11, answers
        // _allLevels[11] correctly, and Next must land on index 12, whose levelNumber is "13".
        // This needs levelNumber of at least 2.
        _level._currentRound = levelNumber - 2;
        // correctAnswer is stored as text, so int.Parse turns it into the answer value that
        // CheckAnswer compares.
        _level.CheckAnswer(int.Parse(_level._allLevels[levelNumber - 2].correctAnswer));
        Do("tap NextButton");
        Assert.Equal(levelNumber.ToString(), _level._allLevels[_level._currentRound].levelNumber);
    }

    /// <summary>
    /// PlayButton comes first so that the game screen is shown before the round is moved.
    /// </summary>
    void Reach(int levelNumber)
    {
        Do("tap PlayButton");
        Jump(levelNumber);
    }

    /// <summary>
    /// On level one FirstAnswer is wrong and a wrong answer keeps the round, so three wrong taps,
    /// with Next between them, take the lives 3 → 2 → 1 → 0.
    /// </summary>
    void GameOver()
    {
        Do("tap PlayButton", "tap FirstAnswer", "tap NextButton", "tap FirstAnswer", "tap NextButton", "tap FirstAnswer");
        Assert.True(Shown("GameOverContainer"));
    }

    [Fact]
    public void Start_ShowsTheTitleOnly_AndLoadsTwentyLevels()
    {
        // Both lists are sorted, so only which containers are shown counts, not the order the
        // search returns them in.
        string[] shown = GameObject.FindGameObjectsWithTag("Container").Select(c => c.name).ToArray();
        Assert.Equal(GetContainersToShow.initShow.OrderBy(n => n), shown.OrderBy(n => n));
        // The twenty levels must be "1" to "20" in that order, because Jump relies on index =
        // number - 1.
        Assert.Equal(Enumerable.Range(1, 20).Select(n => n.ToString()), _level._allLevels.Select(l => l.levelNumber));
    }

    [Fact]
    public void SettingsAndLanguageScreens_OpenAndClose()
    {
        Do("tap SettingsButton");
        Assert.True(Shown("SettingsContainer"));
        // RestoreButton hides together with the main menu while settings are open, and both come
        // back on Back.
        Assert.False(Shown("MainMenuContainer") || Shown("RestoreButton"));
        Do("tap SettingsBackButton");
        Assert.False(Shown("SettingsContainer"));
        Assert.True(Shown("MainMenuContainer") && Shown("RestoreButton"));

        Do("tap LanguageButton");
        Assert.True(Shown("LanguageContainer"));
        Assert.False(Shown("MainMenuContainer"));
        Do("tap LanguageBackButton");
        Assert.False(Shown("LanguageContainer"));
        Assert.True(Shown("MainMenuContainer") && Shown("RestoreButton"));
    }

    [Fact]
    public void RightAnswer_ShowsTheSolution_AndNextBringsTheNextQuestion()
    {
        Do("tap PlayButton");
        Assert.False(Shown("TittleScreenContainer"));
        Assert.Equal(_level._allLevels[0].question, _level._question.GetComponent<Text>().text);
        // The four answer texts must match the level's Answers slot by slot, in order.
        Assert.Equal(_level._allLevels[0].Answers, _level._answerTexts.Select(t => t.text));
        Assert.Equal("3", Lives);

        Do("tap SecondAnswer");
        Assert.True(Shown("VictoryContainer"));
        Assert.Equal(_level._allLevels[0].solution, _level.m_solutionText.text);

        Do("tap NextButton");
        Assert.False(Shown("VictoryContainer") || Shown("PopUpContainer"));
        Assert.Equal(_level._allLevels[1].question, _level._question.GetComponent<Text>().text);
    }

    [Fact]
    public void WrongAnswers_CostLives_EndInGameOver_ThenRestartAndHome()
    {
        Do("tap PlayButton", "tap FirstAnswer");
        Assert.Equal("2", Lives);
        Assert.True(Shown("LostLifeContainer"));
        // Next after a lost life hides the lost-life screen but keeps round 0, so the same
        // question is asked again.
        Do("tap NextButton");
        Assert.False(Shown("LostLifeContainer") || Shown("PopUpContainer"));
        Assert.Equal(0, _level._currentRound);

        Do("tap FirstAnswer", "tap NextButton", "tap FirstAnswer");
        Assert.Equal("0", Lives);
        Assert.True(Shown("GameOverContainer"));
        // At zero lives the game-over screen takes the place of the lost-life screen instead of
        // stacking on it.
        Assert.False(Shown("LostLifeContainer"));

        Do("tap RestartButton");
        Assert.False(Shown("GameOverContainer"));
        Assert.Equal("3", Lives);
        Assert.Equal(0, _level._currentRound);

        // HomeButton is tapped from the pause popup, which must close along with the game screen.
        Do("tap PauseButton", "tap HomeButton");
        Assert.True(Shown("TittleScreenContainer"));
        Assert.False(Shown("GameContainer") || Shown("PlaySettingsContainer"));
    }

    [Fact]
    public void HelpAndPausePopups_OpenAndClose()
    {
        Do("tap PlayButton", "tap HelpButton");
        Assert.True(Shown("HelpContainer") && Shown("PopUpContainer"));
        Do("tap HelpBackButton");
        Assert.False(Shown("HelpContainer") || Shown("PopUpContainer"));

        Do("tap PauseButton");
        Assert.True(Shown("PlaySettingsContainer") && Shown("PopUpContainer"));
        Do("tap ResumeButton");
        Assert.False(Shown("PlaySettingsContainer") || Shown("PopUpContainer"));
        Assert.True(Shown("GameContainer"));
    }

    [Fact]
    public void Levels2And13_HitAreasInTheQuestionAndOnTheLives()
    {
        Reach(2);
        // The level-2 hit area is a child of the question text, while on level 13 it hangs under
        // the lives text.
        Assert.Equal(_level._question.transform, GameObject.Find("AnswerZero").transform.parent);
        Do("tap AnswerZero");
        Assert.True(Shown("VictoryContainer"));

        Do("tap NextButton");
        Jump(13);
        Assert.Equal(_level.m_livesText.transform, GameObject.Find("AnswerZero").transform.parent);
        Do("tap AnswerZero");
        Assert.True(Shown("VictoryContainer"));
    }

    [Fact]
    public void Levels3And12_ThePicturesAnswer()
    {
        Reach(3);
        Do("tap MinusOne");
        Assert.Equal("2", Lives);
        // A wrong answer keeps the round, so after Next this is still level 3 and AnswerZero can
        // win it.
        Do("tap NextButton", "tap AnswerZero");
        Assert.True(Shown("VictoryContainer"));

        // Jump sets the round directly, so it works straight from the victory screen of level 3.
        // Level 12's hit area must show sprite index 6.
        Jump(12);
        Assert.Equal(_level.m_checkLevels.m_sprites[6], GameObject.Find("AnswerZero").GetComponent<Image>().sprite);
        Do("tap AnswerZero");
        Assert.True(Shown("VictoryContainer"));
    }

    [Fact]
    public void Level5_TheAnswerIsRenamedAfterTheBounces()
    {
        Reach(5);
        // No answer is called AnswerZero until about three seconds have passed; after Next every
        // slot has its plain name again.
        Assert.DoesNotContain(_level._answerObjects, a => a.name == "AnswerZero");
        Do("wait 3");
        Assert.Single(_level._answerObjects, a => a.name == "AnswerZero");
        Do("tap AnswerZero");
        Assert.True(Shown("VictoryContainer"));
        Do("tap NextButton");
        Assert.Equal("FirstAnswer SecondAnswer ThirdAnswer FourthAnswer", string.Join(" ", _level._answerObjects.Select(a => a.name)));
    }

    [Fact]
    public void Level5_LeftBeforeTheBouncesEnd_RenamesNoLaterAnswer()
    {
        Reach(5);
        // Leaving through Restart before the three seconds are up must stop the pending rename, or
        // an answer of the restarted level would become AnswerZero.
        Do("tap PauseButton", "tap RestartButton", "wait 3");
        Assert.DoesNotContain(_level._answerObjects, a => a.name == "AnswerZero");
    }

    [Fact]
    public void Level9_TheHighlightedAnswerMoves_AndTappingItIsRight()
    {
        Reach(9);
        // At first slot 0 holds AnswerZero in cyan. After 0.2 s the name has moved to slot 1, and
        // slot 0 is MinusOne in white.
        Assert.Equal("AnswerZero", _level._answerObjects[0].name);
        Assert.Equal(Color.cyan, _level._answerImage[0].color);
        Do("wait 0.2");
        Assert.Equal("AnswerZero", _level._answerObjects[1].name);
        Assert.Equal("MinusOne", _level._answerObjects[0].name);
        Assert.Equal(Color.white, _level._answerImage[0].color);
        Do("tap AnswerZero");
        Assert.True(Shown("VictoryContainer"));
    }

    [Fact]
    public void Level10_EachAnswerHasItsFont_UntilTheLevelIsLeft()
    {
        Reach(10);
        Font[] fonts = _level.m_checkLevels.m_fonts;
        // The fonts are given per slot as indices 1, 3, 0, 2. After the right third answer and
        // Next, every slot falls back to font 0.
        Assert.Equal(new[] { fonts[1], fonts[3], fonts[0], fonts[2] }, _level._answerTexts.Select(t => t.font));
        Do("tap ThirdAnswer", "tap NextButton");
        Assert.All(_level._answerTexts, t => Assert.Equal(fonts[0], t.font));
    }

    [Fact]
    public void Level17_ShowsTheWrongAnswers_AndAWrongOneCostsThreeLives()
    {
        // One wrong answer first leaves two lives, so a loss of three must still show "0" and end
        // the game.
        Do("tap PlayButton", "tap FirstAnswer", "tap NextButton");
        Jump(17);
        // Slot is the index of AnswerZero, whose text shows "1". (slot + 1) % 4 picks another
        // slot, so slot 3 wraps to slot 0.
        int slot = System.Array.FindIndex(_level._answerObjects, a => a.name == "AnswerZero");
        Assert.Equal("1", _level._answerTexts[slot].text);

        Do("tap " + _level._answerObjects[(slot + 1) % 4].name);
        Assert.Equal("0", Lives);
        Assert.True(Shown("GameOverContainer"));
    }

    [Fact]
    public void Level18_LeavingTheGameAnswers_OnThatLevelOnly()
    {
        // Pausing and resuming on level one must not win it.
        Do("tap PlayButton", "pause", "resume");
        Assert.False(Shown("VictoryContainer"));

        Jump(18);
        // On level 18 the win comes on resume, not on pause or on waiting.
        Do("wait 0.5");
        Assert.False(Shown("VictoryContainer"));
        Do("pause");
        Assert.False(Shown("VictoryContainer"));
        Do("resume");
        Assert.True(Shown("VictoryContainer"));
    }

    [Fact]
    public void Level7_TheRedButtonLoses_TheGreenOneWinsAfterFourSeconds()
    {
        Reach(7);
        // ButtonGreen before four seconds does not win, and ButtonDie costs a life. ButtonDie
        // tapped right after Next costs nothing more, and after four seconds it is gone, so Find
        // gives null.
        Do("tap ButtonGreen", "tap ButtonDie");
        Assert.Equal("2", Lives);
        Do("tap NextButton", "tap ButtonDie");
        Assert.Equal("2", Lives);

        Do("wait 4");
        Assert.Null(GameObject.Find("ButtonDie"));
        Do("tap ButtonGreen");
        Assert.True(Shown("VictoryContainer"));
    }

    [Fact]
    public void Level11_TheCircleWinsOnlyOnceItHasShrunk()
    {
        Reach(11);
        // Tapping the circle before it shrinks neither wins nor costs a life, while the background
        // costs one.
        Do("tap circle1");
        Assert.False(Shown("VictoryContainer") || Shown("LostLifeContainer"));
        Do("tap Level11Background");
        Assert.Equal("2", Lives);

        Do("tap NextButton", "wait 3", "tap circle1");
        Assert.True(Shown("VictoryContainer"));
    }

    [Fact]
    public void Level15_ALossBlocksTheGameForAMoment_ThenAWin()
    {
        Reach(15);
        Do("tap Level15Lose");
        Assert.Equal("2", Lives);
        // Right after a loss, Level15Win is ignored; 0.7 s later it counts.
        Do("tap NextButton", "tap Level15Win");
        Assert.False(Shown("VictoryContainer"));

        Do("wait 0.7", "tap Level15Win");
        Assert.True(Shown("VictoryContainer"));
    }

    [Fact]
    public void Level20_TheBombGoesOffAfterASecond()
    {
        Reach(20);
        // With no defusing tap, the bomb counts down to "0" within a second and takes one life,
        // from 3 to 2.
        Do("wait 1");
        Assert.Equal("0", GameObject.Find("Bomb").GetComponent<TextMesh>().text);
        Assert.Equal("2", Lives);
    }

    [Theory]
    [InlineData("Level20Button")]
    [InlineData("Level20Win")]
    public void Level20_EachWinTargetDefusesTheBomb_AndTheLastLevelGoesHome(string target)
    {
        Reach(20);
        // Either target wins within 1.5 s and keeps all three lives. Next on the last level then
        // goes to the title screen and hides the entry at index 3 of _levelsContainer.
        Do("tap " + target, "wait 1.5");
        Assert.True(Shown("VictoryContainer"));
        Assert.Equal("3", Lives);

        Do("tap NextButton");
        Assert.True(Shown("TittleScreenContainer"));
        Assert.False(Shown("GameContainer") || _level.m_checkLevels._levelsContainer[3].activeSelf);
    }

    [Fact]
    public void RewardedVideo_Finished_GoesOnWithThreeLives()
    {
        GameOver();
        // A finished video hides game over, shows the answers again with three lives, and stays on
        // round 0.
        Do("tap WatchVideoButton");
        Assert.False(Shown("GameOverContainer"));
        Assert.True(Shown("AnswerContainer"));
        Assert.Equal("3", Lives);
        Assert.Equal(0, _level._currentRound);
    }

    [Fact]
    public void RewardedVideo_Skipped_ChangesNothing()
    {
        // testResult is static, so this value holds for the rest of this test's run.
        Advertisement.testResult = ShowResult.Skipped;
        GameOver();
        Do("tap WatchVideoButton");
        Assert.True(Shown("GameOverContainer"));
        Assert.Equal("0", Lives);
    }

    [Theory]
    [InlineData("offline")]
    [InlineData("free")]
    [InlineData("no ad")]
    public void RewardedVideo_WithoutAnAdToShow_RewardsAtOnce(string reason)
    {
        // Each case sets Skipped, so the three lives can only come from the path that skips the
        // ad. "offline" cuts the network, "free" stores 0 under "free" (as a bought no_ads does),
        // and "no ad" marks no ad as ready; the other two switches stay as they would allow an ad.
        Advertisement.testResult = ShowResult.Skipped;
        Application.internetReachability = reason == "offline" ? NetworkReachability.NotReachable : NetworkReachability.ReachableViaLocalAreaNetwork;
        PlayerPrefs.SetInt("free", reason == "free" ? 0 : 1);
        Advertisement.testAdReady = reason != "no ad";
        GameOver();
        Do("tap WatchVideoButton");
        Assert.Equal("3", Lives);
    }

    [Fact]
    public void Restore_TurnsTheAdsOffOnlyForABoughtProduct()
    {
        Do("tap RestoreButton");
        // With a default of 1, an unset key also passes, so this checks only that Restore did not
        // write 0 before the purchase.
        Assert.Equal(1, PlayerPrefs.GetInt("free", 1));
        Store.TestMarkBought("no_ads");
        Do("tap RestoreButton");
        Assert.Equal(0, PlayerPrefs.GetInt("free", 1));
    }

    [Fact]
    public void Share_StoresTheResult_UnlessTheLogInIsDeclined()
    {
        FB.testDeclineLogIn = true;
        Do("tap ShareButton");
        // A declined log-in must leave the "log" preference unwritten.
        Assert.Equal("", PlayerPrefs.GetString("log"));

        FB.testDeclineLogIn = false;
        Do("tap ShareButton");
        // After a log-in, the stored result holds the game's store-page link, and the tap plays
        // the click sound.
        Assert.Contains("details?id=com.examplestudio.thehardestquizthree", PlayerPrefs.GetString("log"));
        Assert.Contains("PlayOneShot click", Engine.log);
    }

    [Fact]
    public void RateAndMoreGames_PlayTheClickAndOpenTheirAddresses()
    {
        Do("tap RateButton", "tap MoreGamesButton");
        // Engine.log must hold exactly these entries in this order: each button plays its click
        // before opening its page.
        Assert.Equal(new[]
        {
            "PlayOneShot click", "OpenURL https://play.google.com/store/apps/details?id=com.examplestudio.thehardestquizthree",
            "PlayOneShot click", "OpenURL " + Utilidades.googleMoreGamesUrl
        }, Engine.log);
    }

    [Fact]
    public void Drag_TheElementFollowsThePointer()
    {
        Do("tap PlayButton");
        // Starting a drag at (120, 80) places DragItem at that point, and _dragEnded turns true
        // only on EndDrag.
        Engine.BeginDrag("DragItem", 120, 80);
        Assert.False(_level.m_checkLevels._dragEnded);
        Vector3 position = GameObject.Find("DragItem").transform.position;
        Assert.Equal(new[] { 120f, 80f }, new[] { position.x, position.y });
        Engine.EndDrag("DragItem");
        Assert.True(_level.m_checkLevels._dragEnded);
    }

    [Fact]
    public void SecureDataPlayerPref_LogsTheTextBack()
    {
        EncryptVariables.SecureDataPlayerPref();
        // The last log line must be the text that was stored, read back unchanged.
        Assert.Equal("Hello World!", Engine.log.Last());
    }

    [Fact]
    public void Pay_TheTypedProductGetsTheUnpaidAnswer()
    {
        // "type coins" fills the text field, and the IMGUI button labelled "Call Pay" is pressed
        // in the same frame. The only log line is the cancelled reply for one unit of that
        // product.
        Do("type coins", "tap Call Pay");
        Assert.Equal("{\"cancelled\":true,\"product\":\"coins\",\"quantity\":1}", Engine.log.Single());
    }
}
