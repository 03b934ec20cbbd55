using System;
using System.Globalization;
using System.Linq;
using Facebook.Unity.Example;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

/// <summary>
/// Does the engine's part: builds the scene in code, then reads the player's actions from standard
/// input, one a line, and prints the screen after each.
/// </summary>
public static class Program
{
    public static void Main()
    {
        LevelController level = Start();
        Print(level);
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            Console.WriteLine("> " + line);
            Command(line);
            Print(level);
        }
    }

    // A new run: the scene loads and its first frame passes.
    public static LevelController Start()
    {
        Engine.Reset();
        LevelController level = Scene.Build();
        Engine.Load();
        Engine.Frame(Engine.frameTime);
        return level;
    }

    public static void Command(string line)
    {
        string[] words = line.Split(' ');
        string rest = line.Substring(words[0].Length).Trim();
        switch (words[0])
        {
            case "tap": Engine.Tap(rest); break;
            case "type": Engine.Type(rest); break;
            case "drag":
                Engine.BeginDrag(words[1], Number(words[2]), Number(words[3]));
                Engine.EndDrag(words[1]);
                break;
            case "wait": Engine.Wait(Number(rest)); break;
            case "pause": Engine.Pause(true); break;
            case "resume": Engine.Pause(false); break;
            default: Console.WriteLine("commands: tap NAME, type TEXT, drag NAME X Y, wait SECONDS, pause, resume"); break;
        }
    }

    static float Number(string text)
    {
        return float.Parse(text, CultureInfo.InvariantCulture);
    }

    static void Print(LevelController level)
    {
        Console.WriteLine("containers: " + string.Join(", ", GameObject.FindGameObjectsWithTag("Container").Select(c => c.name)));
        Console.WriteLine("question: " + level._question.GetComponent<Text>().text);
        for (int i = 0; i < level._answerObjects.Length; i++)
            Console.WriteLine("  " + level._answerObjects[i].name + ": " + level._answerTexts[i].text);
        Console.WriteLine("lives: " + level.m_livesText.text);
        foreach (string entry in Engine.log)
            Console.WriteLine("log: " + entry);
        Engine.log.Clear();
    }
}

/// <summary>
/// The scene: the objects, components and inspector references that the scripts use.
/// </summary>
public static class Scene
{
    static GameObject Make(string name, GameObject parent, string tag = "Untagged")
    {
        GameObject gameObject = new GameObject(name) { tag = tag };
        if (parent != null)
            gameObject.transform.SetParent(parent.transform, false);
        return gameObject;
    }

    static GameObject Container(string name, GameObject parent)
    {
        return Make(name, parent, "Container");
    }

    static Button MakeButton(string name, GameObject parent, UnityAction onClick = null)
    {
        Button button = Make(name, parent).AddComponent<Button>();
        if (onClick != null)
            button.onClick.AddListener(onClick);
        return button;
    }

    // An object tapped through OnMouseUp.
    static GameObject Clickable(string name, GameObject parent)
    {
        GameObject gameObject = Make(name, parent);
        gameObject.AddComponent<BoxCollider2D>();
        return gameObject;
    }

    static Animation Animated(GameObject gameObject, string clip = null, string functionName = null, float value = 0)
    {
        Animation animation = gameObject.AddComponent<Animation>();
        if (clip != null)
            animation[clip].events.Add(new AnimationEvent { functionName = functionName, floatParameter = value });
        return animation;
    }

    public static LevelController Build()
    {
        GameObject controller = Make("GameController", null, "GameController");
        LevelController level = controller.AddComponent<LevelController>();
        CheckLevels checkLevels = controller.AddComponent<CheckLevels>();
        AnimationPlayer animations = controller.AddComponent<AnimationPlayer>();
        AdsUnityController ads = controller.AddComponent<AdsUnityController>();
        SoundPlayer sound = controller.AddComponent<SoundPlayer>();
        Purchaser purchaser = controller.AddComponent<Purchaser>();
        sound.m_audioSource = controller.AddComponent<AudioSource>();
        sound.m_clips = new[] { new AudioClip { name = "click" } };
        level.m_animationPlayer = animations;
        level.m_checkLevels = checkLevels;
        checkLevels.m_levelController = animations.m_levelController = ads.m_levelController = level;

        // Title
        GameObject main = Container("MainContainer", null);
        main.AddComponent<Canvas>();
        GameObject title = Container("TittleScreenContainer", main);
        GameObject borders = Container("MenuBordersContainer", title);
        GameObject mainMenu = Container("MainMenuContainer", title);
        GameObject logo = Container("LogoContainer", mainMenu);
        GameObject menuButtons = Container("MenuButtonsContainer", mainMenu);
        GameObject restore = Container("RestoreButton", title);
        restore.AddComponent<OnRestoreClick>().purchaser = purchaser;
        restore.AddComponent<Button>().onClick.AddListener(restore.GetComponent<OnRestoreClick>().OnClick);
        GameObject settings = Container("SettingsContainer", title);
        GameObject language = Container("LanguageContainer", title);
        MakeButton("PlayButton", menuButtons, level.OnPlayClick);
        MakeButton("SettingsButton", menuButtons, level.OnSettingsClick);
        MakeButton("LanguageButton", menuButtons, level.OnLanguageClick);
        MakeButton("SettingsBackButton", settings, level.OnSettingsBackClick);
        MakeButton("LanguageBackButton", language, level.OnLanguageBackClick);
        OnRateClick rate = menuButtons.AddComponent<OnRateClick>();
        OnShareClick share = menuButtons.AddComponent<OnShareClick>();
        OnMoreGamesClick moreGames = menuButtons.AddComponent<OnMoreGamesClick>();
        rate.soundPlayer = share.soundPlayer = moreGames.soundPlayer = sound;
        Button rateButton = MakeButton("RateButton", menuButtons);
        rateButton.onClick.AddListener(() => rate.OnRateButtonClick(rateButton));
        Button shareButton = MakeButton("ShareButton", menuButtons);
        shareButton.onClick.AddListener(() => share.OnShareButtonClick(shareButton));
        Button moreGamesButton = MakeButton("MoreGamesButton", menuButtons);
        moreGamesButton.onClick.AddListener(() => moreGames.OnMoreGamesButtonClick(moreGamesButton));

        // Game
        GameObject game = Container("GameContainer", main);
        GameObject top = Container("GameTopContainer", main);
        GameObject answers = Container("AnswerContainer", main);
        GameObject bot = Container("GameBotContainer", main);
        level._question = Make("Question", top);
        level._question.AddComponent<Text>();
        GameObject lives = Make("Lives", top);
        level.m_livesText = lives.AddComponent<Text>();
        foreach (string name in new[] { "FirstAnswer", "SecondAnswer", "ThirdAnswer", "FourthAnswer" })
        {
            GameObject answer = Make(name, answers, "Answer");
            answer.AddComponent<Button>();
            answer.AddComponent<Image>();
            answer.AddComponent<Text>();
        }
        MakeButton("HelpButton", bot, level.OnHelpClick);
        MakeButton("PauseButton", bot, level.OnPlaySettingsClick);
        GameObject dragItem = Make("DragItem", game);
        dragItem.AddComponent<Image>();
        dragItem.AddComponent<DragUi>();

        GameObject fakeLives = Make("FakeLives", top);
        LostLifeAnimation lostLifeAnimation = fakeLives.AddComponent<LostLifeAnimation>();
        lostLifeAnimation.m_livesCounter = new[] { new Sprite(), new Sprite(), new Sprite() };
        lostLifeAnimation.m_fakeLive = fakeLives.AddComponent<Image>();
        lostLifeAnimation.m_lives = lives;
        level.m_lostLifeAnimation = lostLifeAnimation;

        // Popups
        GameObject popUp = Container("PopUpContainer", main);
        GameObject playSettings = Container("PlaySettingsContainer", main);
        GameObject help = Container("HelpContainer", main);
        GameObject gameOver = Container("GameOverContainer", main);
        GameObject victory = Container("VictoryContainer", main);
        GameObject lostLife = Container("LostLifeContainer", main);
        MakeButton("HelpBackButton", help, level.OnHelpBackClick);
        MakeButton("ResumeButton", playSettings, level.OnPlaySettingsBackClick);
        foreach (GameObject popUpPanel in new[] { playSettings, gameOver })
        {
            MakeButton("RestartButton", popUpPanel, level.OnRestartClick);
            MakeButton("HomeButton", popUpPanel, level.OnHomeClick);
        }
        MakeButton("WatchVideoButton", gameOver, ads.ShowRewardedAd);
        MakeButton("NextButton", victory, level.OnNextClick);
        MakeButton("NextButton", lostLife, level.OnNextClick);
        level.m_solutionText = Make("Solution", victory).AddComponent<Text>();
        gameOver.AddComponent<Image>();
        gameOver.AddComponent<PopUpAnimation>();

        // The parts that AnimationPlayer plays, with the events that their clips carry
        animations.m_menuBordersAnimator = Animated(borders);
        animations.m_menuLogoAnimator = Animated(logo);
        animations.m_menuButtonsAnimator = Animated(menuButtons);
        animations.m_settingsAnimator = Animated(settings);
        animations.m_answerAnimator = Animated(answers);
        animations.m_topAnimator = Animated(top);
        animations.m_botAnimator = Animated(bot);
        animations.m_gameOverAnimator = Animated(gameOver, "gameOverEntry", "OnPopUpStart", 0.8f);
        animations.m_helpAnimator = Animated(help);
        animations.m_lostLifeAnimator = Animated(fakeLives, "lostLifeEntry", "OnLostLifeAnimationEnd");
        animations.m_playSettingsAnimator = Animated(playSettings);
        animations.m_victoryAnimator = Animated(victory, "victoryEntry", "OnVictoryEnd");
        victory.AddComponent<VictoryAnimation>().victoryAnimations = animations.m_victoryAnimator;
        animations.m_trumbleAnimator = Animated(Make("Trumble", title));
        animations.m_rateUsAnimator = Animated(Make("RateUs", title));

        // The pooled prefab, kept out of the scene
        GameObject prefab = new GameObject("Prefab");
        prefab.SetActive(false);
        prefab.AddComponent<Image>();
        prefab.AddComponent<Animator>()["Exit"].events.Add(new AnimationEvent { functionName = "OnAnimationEnds" });
        prefab.AddComponent<Button>();
        prefab.AddComponent<PrefabAnimation>();
        checkLevels.m_prefab = prefab;
        checkLevels.m_sprites = Enumerable.Range(0, 11).Select(i => new Sprite { name = "Sprite" + i }).ToArray();
        checkLevels.m_fonts = Enumerable.Range(0, 4).Select(i => new Font { name = "Font" + i }).ToArray();
        checkLevels.m_livesText = lives;

        // Level 7
        GameObject level7 = Make("Level7", game);
        Level7Controller level7Controller = level7.AddComponent<Level7Controller>();
        level7Controller.levelController = level;
        Level7ButtonsController level7Buttons = level7Controller.buttonsController = level7.AddComponent<Level7ButtonsController>();
        level7Buttons.buttonDie = Clickable("ButtonDie", level7);
        level7Buttons.buttonDie.AddComponent<Level7ClickError>().level7Controller = level7Controller;
        level7Buttons.buttonGreen = Clickable("ButtonGreen", level7);
        level7Buttons.buttonGreen.AddComponent<Level7ClickCorrect>().level7Controller = level7Controller;
        level7Buttons.textDie = Make("TextDie", level7);
        level7Buttons.textWin = Make("TextWin", level7);

        // Level 11
        GameObject level11 = Make("Level11", game);
        Level11Controller level11Controller = level11.AddComponent<Level11Controller>();
        level11Controller.levelController = level;
        Level11CirclesController circles = level11Controller.circlesController = level11.AddComponent<Level11CirclesController>();
        circles.circle1 = Clickable("circle1", level11);
        circles.circle1.AddComponent<Level11ControllerWin>().level11Controller = level11Controller;
        circles.circle2 = Make("circle2", level11);
        circles.initSize = Make("InitSize", level11).transform;
        circles.shrinkTowards = Make("ShrinkTowards", level11).transform;
        circles.shrinkTowards.localScale = new Vector3(0.5f, 0.5f, 1);
        Clickable("Level11Background", level11).AddComponent<Level11ControllerLose>().level11Controller = level11Controller;

        // Level 15
        GameObject level15 = Make("Level15", game);
        Level15Controller level15Controller = level15.AddComponent<Level15Controller>();
        level15Controller.levelController = level;
        Clickable("Level15Win", level15).AddComponent<Level15Win>().level15Controller = level15Controller;
        Clickable("Level15Lose", level15).AddComponent<Level15Lose>().level15Controller = level15Controller;

        // Level 20
        GameObject level20 = Make("Level20", game);
        Level20Controller level20Controller = level20.AddComponent<Level20Controller>();
        level20Controller.levelController = level;
        GameObject bomb = Make("Bomb", level20);
        Level20BombController bombController = level20Controller.bombController = bomb.AddComponent<Level20BombController>();
        bombController.level20Controller = level20Controller;
        bombController.number = bomb.AddComponent<TextMesh>();
        GameObject level20Button = Clickable("Level20Button", level20);
        Level20ButtonController buttonController = level20Controller.buttonController = level20Button.AddComponent<Level20ButtonController>();
        buttonController.level20Controller = level20Controller;
        buttonController.level20BombController = bombController;
        buttonController.button = level20Button;
        buttonController.leftCorner = Make("LeftCorner", level20).transform;
        buttonController.leftCorner.position = new Vector3(-300, -200, 0);
        buttonController.rightCorner = Make("RightCorner", level20).transform;
        buttonController.rightCorner.position = new Vector3(300, 200, 0);
        Clickable("Level20Win", level20).AddComponent<Level20Win>().level20Controller = level20Controller;

        checkLevels._levelsContainer = new[] { level7, level11, level15, level20 };
        foreach (GameObject panel in checkLevels._levelsContainer)
            panel.SetActive(false);

        // The Facebook example's Pay menu
        Make("PayMenu", null).AddComponent<Pay>();
        return level;
    }
}
