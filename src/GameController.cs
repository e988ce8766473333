/*
 * Runs the game's menus, mode selection and the start and end of each match, wiring UI buttons to
 * handlers in Start and routing them to the other singletons (ModeController, KickBall, UI,
 * Dalnorio, HighScores and others). A menu handler records the chosen mode or type on
 * ModeController. When a purchase check allows, StarGameButton_EOnPressEnd hides the menu and
 * either runs the tutorial or waits out an intro in a coroutine before StartGame resets UI, lives
 * and stage and hands off to KickBall. UpdateScores and EndGame finish a match, and the country
 * buttons pick flags and kit colours for the two sides.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;



public class GameController : MonoBehaviour
{



    /// <summary>
    /// Singleton reference, assigned in Start; other handlers here, such as Skip, read fingers
    /// through it.
    /// </summary>
    public static GameController instance;

    public Country ShooterCountry;
    public Country DeffenderCountry;
    /// <summary>
    /// Chooses which side a country button changes: true for the shooter, false for the defender.
    /// ChangeShooterButton sets it and ChangeDeffenderButton clears it.
    /// </summary>
    public bool ChangeShooterCountry;

    public Panel OptionsPanel;
    public Panel TutorialPanel1;
    public Panel TutorialPanel12;
    public Panel TutorialPanel15;
    public Panel TutorialPanel2;
    public Panel TutorialPanel25;
    public Panel TutorialPanel3;
    public Button BackToMenu1;
    public Button BackToMenu2;
    public Button BackToMenu3;
    public Button BackToMenu4;
    public Button BackToMenu5;
    public Button BackToMenu6;
    public Button MoreFreeGames1;
    public Button MoreFreeGames2;
    public Button MoreFreeGames3;
    public Button MoreFreeGames4;
    public Button MoreFreeGames5;


    public Panel GameOver;

    public Panel MainMenu;
    public Panel ChooseType;
    public Panel NewGamePanel;

    public Button PlayAgain;
    public Button PlayEndless;
    public Button PlayKids;
    public Button PlayNormal;
    public Button PlayBaby;
    public Button PlayDeluxe;
    public Button PlayClassic;
    public Button PlaySudenDeath;
    public Button PlayTimeAttack;
    public Button PlayPractice;
    public SpriteText InputName;
    public SpriteText InputName2;
    public Button InputButton;
    public Button InputButton2;
    public Button StarGameButton;
    public Button CloseEndGameScreenButton;


    public Button Skip1;
    public Button Skip12;
    public Button Skip15;
    public Button Skip2;
    public Button Skip25;
    public Button Skip3;
    public Button Skip4;

    public Button PauseButton;
    public Button ResumeButton;
    public Button RestartButton;

    public Language language = Language.EN;

    public Button anglia;
    public Button chorwacja;
    public Button czechy;
    public Button dania;
    public Button francja;
    public Button grecja;
    public Button hiszpania;
    public Button irlandia;
    public Button niderlandy;
    public Button niemcy;
    public Button polska;
    public Button portugalia;
    public Button rosja;
    public Button szwecja;
    public Button ukraina;
    public Button wlochy;
    public Button ChangeShooterButton;
    public Button ChangeDeffenderButton;

    public Button Tutorial;
    public Button Restore;

    public Transform ShooterFlagposition;
    public Transform DeffenderFlagposition;

    public Material DeffenderShort;
    public Material DeffenderShirt;
    public Material DeffenderShort2;
    public Material DeffenderShirt2;
    public Material ShooterShort;
    public Material ShooterShirt;

    public Animation nextButton1;
    public Animation nextButton12;
    public Animation nextButton15;
    public Animation nextButton2;
    public Animation nextButton25;
    public Animation nextButton3;

    public Button nextButTut1;
    public Button nextButTut12;
    public Button nextButTut15;
    public Button nextButTut2;
    public Button nextButTut25;
    public Button nextButTut3;

    public SpriteText NameToHighScores;

    /// <summary>
    /// Volume levels in the 0..1 range, loaded from PlayerPrefs in Start.
    /// </summary>
    public float SoundValue = 0.5f;
    public float MusicValue = 0.5f;

    /// <summary>
    /// Flag instances currently on screen, replaced on every UpdateFlags call.
    /// </summary>
    Transform ShooterFlag;
    Transform DeffenderFlag;

    public Panel UIPanel;

    /// <summary>
    /// Indexed by the integer value of Country, so each list must follow the enum's order and have
    /// an entry for every country that can be picked.
    /// </summary>
    public List<Transform> FlagsPrefabs;
    public List<Color> ShortsColor;
    public List<Color> ShirtsColor;

    public GameObject finger1;
    public GameObject finger2;
    public GameObject finger3;
    public GameObject finger4;
    // Use this for initialization

    void Start()
    {

   

        // Sets the idle time, in seconds, after which the screen may dim or sleep.
        Screen.sleepTimeout = 120;
        Input.multiTouchEnabled = false;
        // Every skip button, and nextButTut3 further down, share Skip, which leaves the tutorial
        // from whatever stage it is in.
        Skip1.EOnPressEnd += Skip;
        Skip12.EOnPressEnd += Skip;
        Skip15.EOnPressEnd += Skip;
        Skip2.EOnPressEnd += Skip;
        Skip25.EOnPressEnd += Skip;
        Skip3.EOnPressEnd += Skip;
        Skip4.EOnPressEnd += Skip;

        nextButTut1.EOnPressEnd += nextButTut1Fun;
        nextButTut12.EOnPressEnd += nextButTut12Fun;
        nextButTut15.EOnPressEnd += nextButTut15Fun;
        nextButTut2.EOnPressEnd += nextButTut2Fun;
        nextButTut25.EOnPressEnd += nextButTut25Fun;

        PauseButton.EOnPressEnd += Pause;
        ResumeButton.EOnPressEnd += Resume;
        BackToMenu1.EOnPressEnd += EndGame;
        BackToMenu2.EOnPressEnd += EndGame;
        BackToMenu3.EOnPressEnd += EndGame;
        BackToMenu4.EOnPressEnd += EndGame;
        BackToMenu5.EOnPressEnd += EndGame;
        BackToMenu6.EOnPressEnd += EndGame;
        RestartButton.EOnPressEnd += Restart;
        nextButTut3.EOnPressEnd += Skip;
        // PlayAgain has both Restart and CloseEndGameScreen subscribed, so one press restarts the
        // match and also hides the lives display.
        PlayAgain.EOnPressEnd += Restart;

        Tutorial.EOnPressEnd += TutorialStart;

        CloseEndGameScreenButton.EOnPressEnd += CloseEndGameScreen;
        PlayAgain.EOnPressEnd += CloseEndGameScreen;

        PlayNormal.EOnPressEnd += StartNormal;
        PlayKids.EOnPressEnd += StartKids;
        PlayEndless.EOnPressEnd += StartEndless;
        PlayBaby.EOnPressEnd += StartBaby;
        PlayDeluxe.EOnPressEnd += StartDeluxe;
        PlaySudenDeath.EOnPressEnd += StartSudenDeath;
        PlayTimeAttack.EOnPressEnd += StartTimeAttack;
        PlayClassic.EOnPressEnd += StartClassic;
        PlayPractice.EOnPressEnd += StartPractice;

        Restore.EOnPressEnd += RestoreFunc;

        // Assigned before the language setup and the first menu are shown, so code reached from
        // those calls can already find this controller through instance.
        instance = this;

               // A stored language wins. Only when none was saved does the device language decide,
               // and SwitchLanguage then saves it, so later launches take this first branch.
               if (PlayerPrefs.HasKey("MyLanguage"))
               {
                   SwitchLanguage((Language)PlayerPrefs.GetInt("MyLanguage"));
               }
               else
               {
                   FirstStartLanguageSetup();
               }

        // Clamped to 0..1 with a default of 0.5: a stored 1.4 becomes 1.0, and a missing key gives
        // 0.5.
        SoundValue = Mathf.Min(Mathf.Max(PlayerPrefs.GetFloat("SoundValue", 0.5f), 0.0f), 1.0f);
        MusicValue = Mathf.Min(Mathf.Max(PlayerPrefs.GetFloat("MusicValue", 0.5f), 0.0f), 1.0f);
       
        InputButton.EOnPressStart += KeyboardButton;
        InputButton2.EOnPressStart += KeyboardButton2;
        AttachCountryButtonsEvent();
        TextController.instance.ReloadFont();
        MainMenu.Show();

        PluginManagerScript.Instance.ShowAdmob(true);

    }

    /// <summary>
    /// True while any of the six tutorial panels is active. All panels hidden means normal play or
    /// menus.
    /// </summary>
    public bool IsTutorial() {
        if (TutorialPanel1.gameObject.active || TutorialPanel12.gameObject.active
            || TutorialPanel15.gameObject.active || TutorialPanel2.gameObject.active
            || TutorialPanel25.gameObject.active || TutorialPanel3.gameObject.active)
        {
            return true;
        }
        else {
            return false;
        }
    }
    /// <summary>
    /// Each tutorial "next" button moves KickBall to the following tutorial stage and reloads a
    /// stage definition. The later steps (Tutorial4 to Tutorial6) all reload TutorialStage and
    /// differ only in currentTutorialStage.
    /// </summary>
    void nextButTut1Fun(Camera cam) {
        KickBall.instance.currentTutorialStage = TutorialStage.Tutorial2;
        KickBall.instance.LoadStage(LevelDefinitions.instance.TutorialStage2);
    }
    void nextButTut12Fun(Camera cam) {
        KickBall.instance.currentTutorialStage = TutorialStage.Tutorial3;
        KickBall.instance.LoadStage(LevelDefinitions.instance.TutorialStage3);
    }
    void nextButTut15Fun(Camera cam) {
        KickBall.instance.currentTutorialStage = TutorialStage.Tutorial4;
        KickBall.instance.LoadStage(LevelDefinitions.instance.TutorialStage);
    }
    void nextButTut2Fun(Camera cam) {
        KickBall.instance.currentTutorialStage = TutorialStage.Tutorial5;
        KickBall.instance.LoadStage(LevelDefinitions.instance.TutorialStage);
    }
    void nextButTut25Fun(Camera cam) {
        KickBall.instance.currentTutorialStage = TutorialStage.Tutorial6;
        KickBall.instance.LoadStage(LevelDefinitions.instance.TutorialStage);
    }
    /// <summary>
    /// Mode is written to ModeController before the purchase check, so it stays set even when
    /// BuyKidsMode returns false and no game starts.
    /// </summary>
    public void StartKids(Camera PressedCamera)
    {

        ModeController.instance.gameMode = GameMode.Kids;
        ModeController.instance.IsBabyMode = false;

        if (Dalnorio.instance.BuyKidsMode())
            StarGameButton_EOnPressEnd(Camera.mainCamera);

    }

    public void StartEndless(Camera PressedCamera)
    {
        ModeController.instance.gameMode = GameMode.Endless;
        ModeController.instance.IsBabyMode = false;

        if (Dalnorio.instance.BuyFunMode())
            StarGameButton_EOnPressEnd(Camera.mainCamera);

    }
    /// <summary>
    /// Baby mode is Kids mode with IsBabyMode set. StartGame later gives it a very large
    /// FunnModeRestarts count.
    /// </summary>
    public void StartBaby(Camera PressedCamera)
    {
        ModeController.instance.IsBabyMode = true;
        ModeController.instance.gameMode = GameMode.Kids;

        if (Dalnorio.instance.BuyBabyMode())
            StarGameButton_EOnPressEnd(Camera.mainCamera);
    }
    /// <summary>
    /// Only calls BuyDeluxeMode. It changes no game mode and starts no game.
    /// </summary>
    public void StartDeluxe(Camera PressedCamera)
    {
        ModeController.instance.IsBabyMode = false;
        Dalnorio.instance.BuyDeluxeMode();
    }
    public void StartNormal(Camera PressedCamera)
    {
        ModeController.instance.IsBabyMode = false;
        ModeController.instance.gameMode = GameMode.Normal;
        StarGameButton_EOnPressEnd(Camera.mainCamera);
    }

    /// <summary>
    /// Type buttons record a GameType and open the ChooseType panel. The match itself begins later,
    /// when a mode handler calls StarGameButton_EOnPressEnd.
    /// </summary>
    public void StartSudenDeath(Camera PressedCamera)
    {
        ModeController.instance.IsBabyMode = false;
        ModeController.instance.gameType = GameType.SudenDeath;
        ChooseType.Show();
    }

    public void StartTimeAttack(Camera PressedCamera)
    {
        ModeController.instance.IsBabyMode = false;
        ModeController.instance.gameType = GameType.TimeAttack;
        ChooseType.Show();
    }
    /// <summary>
    /// Classic and Practice also stop and hide the timer. Sudden death and time attack leave it as
    /// it is.
    /// </summary>
    public void StartClassic(Camera PressedCamera)
    {
        ModeController.instance.IsBabyMode = false;
        ModeController.instance.gameType = GameType.Classic;
        TimerController.instance.Stop();
        TimerController.instance.Hide();
        ChooseType.Show();
    }

    /// <summary>
    /// Practice is gated by BuyAnyMode. When that returns false, nothing changes, not even
    /// IsBabyMode or gameType.
    /// </summary>
    public void StartPractice(Camera PressedCamera)
    {
        if (Dalnorio.instance.BuyAnyMode())
        {
            ModeController.instance.IsBabyMode = false;
            ModeController.instance.gameType = GameType.Practice;
            TimerController.instance.Stop();
            TimerController.instance.Hide();
            ChooseType.Show();
        }
    }

   
        

    /// <summary>
    /// Maps the device language to a supported Language. Any language not listed, for example
    /// SystemLanguage.Swedish, falls back to EN.
    /// </summary>
    public void FirstStartLanguageSetup() {
        Language newLang = Language.EN;
        switch (Application.systemLanguage) {
            case SystemLanguage.English:
                newLang = Language.EN;
                break;
            case SystemLanguage.German:
                newLang = Language.DE;
                break;
            case SystemLanguage.Spanish:
                newLang = Language.ES;
                break;
            case SystemLanguage.French:
                
                newLang = Language.FR;
                break;
            case SystemLanguage.Italian:
                newLang = Language.IT;
                break;
            case SystemLanguage.Japanese:
                newLang = Language.JA;
                break;
            case SystemLanguage.Korean:
                newLang = Language.KO;
                break;
            case SystemLanguage.Dutch:
                newLang = Language.NL;
                break;
            case SystemLanguage.Polish:
                newLang = Language.PL;
                break;
            case SystemLanguage.Portuguese:
                newLang = Language.PT;
                break;
            case SystemLanguage.Russian:
                newLang = Language.RU;
                break;
            case SystemLanguage.Chinese:
                newLang = Language.ZH;
                break;
            default:
                newLang = Language.EN;
                break;
        }
        SwitchLanguage(newLang);
    }

    public void RestoreFunc(Camera PressedCamera)
    {
        Dalnorio.instance.Restore();
    }
    public void CloseEndGameScreen(Camera PressedCamera)
    {
        UI.instance.HideLives();
    }


    /// <summary>
    /// Time.timeScale is reset to 1 before the Invoke because Invoke counts scaled time and would
    /// never fire while the game is paused at scale 0. The short delay moves StartGame to a later
    /// frame.
    /// </summary>
    public void Restart(Camera PressedCamera)
    {
        Debug.Log("ok");
        ModeController.instance.SudenDeathLevel = 0;
        Time.timeScale = 1;
        CameraRotator.instance.Camera.gameObject.active = false;
        Invoke("StartGame", 0.01f);
    }

    /// <summary>
    /// Unpauses and hides the rotating camera, then starts the tutorial at once with no intro wait.
    /// </summary>
    public void TutorialStart(Camera PressedCamera)
    {
        Time.timeScale = 1;
        CameraRotator.instance.Camera.gameObject.active = false;
        StartTutorial();
    }

    public void Resume(Camera PressedCamera)
    {
        Dalnorio.instance.GameResume();

        Time.timeScale = 1;
    }
    /// <summary>
    /// Setting timeScale to 0 freezes scaled time. Time.time stops advancing, so the intro and
    /// tutorial coroutines here, which compare against Time.time, stall until Resume.
    /// </summary>
    public void Pause(Camera PressedCamera)
    {
        Dalnorio.instance.GamePause();
        Time.timeScale = 0;

    }

    void MoreFreeGames(Camera PressedCamera)
    {
        Debug.Log("NOT IMPLEMENTED YET");
    }


    /// <summary>
    /// Practice skips the intro wait and starts at once. Otherwise the FirstStart key decides: when
    /// it is absent and this is not a duel game, the key is written and the tutorial runs. Every
    /// other case waits out the intro in StartGameCoroutine.
    /// </summary>
    public void StarGameButton_EOnPressEnd(Camera PressedCamera)
    {

        PanelManager.instance.HideCurrent();
        CameraRotator.instance.AnimationStart();
        if (ModeController.instance.gameType == GameType.Practice)
        {
            StartGame();
            CameraRotator.instance.Camera.gameObject.active = false;

            
            return;
        }
        if (PlayerPrefs.HasKey("FirstStart"))
        {
            StartCoroutine("StartGameCoroutine");
        }
        else
        {
            if (!PlayerDuelManager.DuelGame) { 
            PlayerPrefs.SetFloat("FirstStart", 1);
            StartCoroutine("StartTutorialCoroutine");
            }
            else
            {
                StartCoroutine("StartGameCoroutine");
            }
        }
    }
    /// <summary>
    /// Waits until the camera animation reports it has stopped, or at most 4 seconds of game time,
    /// checking once per frame, and then starts the tutorial.
    /// </summary>
    IEnumerator StartTutorialCoroutine()
    {
        float time = Time.time;
        float animDuration = 4;
        while (Time.time < time + animDuration)
        {
            if (!CameraRotator.instance.Animate)
                break;
            yield return new WaitForEndOfFrame();
        }

        StartTutorial();

    }

    /// <summary>
    /// Removing the key makes the next non-practice, non-duel start go through the tutorial again.
    /// </summary>
    void OnApplicationPause()
    {
        PlayerPrefs.DeleteKey("FirstStart");
    }

    /// <summary>
    /// Sets the final tutorial stage, hides the pointer fingers and every tutorial panel that is
    /// showing, and then goes through the same show-off intro and wait as a normal start.
    /// </summary>
    public void Skip(Camera camera)
    {

        KickBall.instance.currentTutorialStage = TutorialStage.Tutorial6;
        instance.finger1.SetActiveRecursively(false);
        instance.finger2.SetActiveRecursively(false);
        instance.finger3.SetActiveRecursively(false);
        instance.finger4.SetActiveRecursively(false);

        if (TutorialPanel1.gameObject.active) {
            TutorialPanel1.Hide();
        }
        if (TutorialPanel2.gameObject.active)
        {
            TutorialPanel2.Hide();
        }
        if (TutorialPanel3.gameObject.active)
        {
            TutorialPanel3.Hide();
        }
        if (TutorialPanel12.gameObject.active)
        {
            TutorialPanel12.Hide();
        }
        if (TutorialPanel15.gameObject.active)
        {
            TutorialPanel15.Hide();
        }
        if (TutorialPanel25.gameObject.active)
        {
            TutorialPanel25.Hide();
        }
        KickBall.instance.PlayShowOffAnimation();
        StartCoroutine("StartGameCoroutine");
        
    }

    /// <summary>
    /// Ends the wait in StartGameCoroutine by setting animationSkip and cuts the KickBall show-off
    /// animation short.
    /// </summary>
    public void SkipAnimation()
    {

        animationSkip = true;
        KickBall.instance.BreakShowOffAnimation();

    }

    /// <summary>
    /// Cleared at both the start and end of StartGameCoroutine, so a skip from one intro cannot cut
    /// the next one short.
    /// </summary>
    bool animationSkip = false;
    /// <summary>
    /// Waits up to 5 seconds of game time before StartGame. Holding the primary mouse button or a
    /// touch during the wait calls SkipAnimation and ends it on the next check. The banner ad is
    /// hidden first.
    /// </summary>
    public IEnumerator StartGameCoroutine()
    {
        animationSkip = false;
        float StartTime = Time.time;
        float AnimDuration = 5;
        PluginManagerScript.Instance.ShowAdmob(false);
        while ((StartTime + AnimDuration > Time.time) && !animationSkip)
        {
            if (Input.GetMouseButton(0))
            {
               
                Debug.Log("BUTTON PRESSED");
                SkipAnimation();
            }

            yield return new WaitForEndOfFrame();
        }
        animationSkip = false;
        StartGame();
       
    }

    /// <summary>
    /// Runs at the end of a match. A duel score is reported first, before the lives bonus is added,
    /// so the duel report leaves that bonus out. The local high score is added after the bonus:
    /// with 3 lives left, 1500 points are added before AddScore.
    /// </summary>
    public void UpdateScores()
    {

        if (PlayerDuelManager.DuelGame) {
            PlayerDuelManager.DuelGame = false;
            PlayerDuelManager.ReportScore(UI.instance.PointsValue, ModeController.instance.gameMode, ModeController.instance.gameType);
        }


        HighScores.instance.currentMode = ModeController.instance.gameMode;
        HighScores.instance.currentType = ModeController.instance.gameType;
        UI.instance.AddPoints(UI.instance.LivesValue * 500);
        Dalnorio.instance.GameEnd();
        TimerController.instance.Stop();
        GameOver.Show();

        UI.instance.ShowBonusPoints();
        CameraRotator.instance.BackToStartPosition();
        KickBall.instance.EndKick();
        // The name used for this score is remembered so KeyboardController2 can find and rename
        // the entry later.
        lastScoreAddedString = NameToHighScores.text;

        HighScores.instance.AddScore(new Score(UI.instance.PointsValue, NameToHighScores.text), ModeController.instance.gameMode, ModeController.instance.gameType);

    }
    string lastScoreAddedString = String.Empty;

    /// <summary>
    /// Returns to the main menu from any state. It clears the duel flag, unpauses, stops the timer,
    /// forces the last tutorial stage and hides the fingers so no tutorial hints remain.
    /// </summary>
    public void EndGame(Camera camera)
    {
        
        PlayerDuelManager.DuelGame = false;
        Time.timeScale = 1;
        TimerController.instance.Stop();
        KickBall.instance.currentTutorialStage = TutorialStage.Tutorial6;
        finger1.SetActiveRecursively(false);
        finger2.SetActiveRecursively(false);
        finger3.SetActiveRecursively(false);
        finger4.SetActiveRecursively(false);
        UI.instance.ShowBonusPoints();
        CameraRotator.instance.BackToStartPosition();
        KickBall.instance.EndKick();
        MainMenu.Show();

        PluginManagerScript.Instance.ShowAdmob(true);


    }
    /// <summary>
    /// Opens the on-screen keyboard seeded with the current name. The coroutine mirrors its text
    /// into the label.
    /// </summary>
    public void KeyboardButton(Camera myCamera)
    {
        TouchScreenKeyboard keyboard = TouchScreenKeyboard.Open(InputName.Text);
        StartCoroutine("KeyboardController", keyboard);

    }
    public void KeyboardButton2(Camera myCamera)
    {
        TouchScreenKeyboard keyboard = TouchScreenKeyboard.Open(InputName2.Text);
        StartCoroutine("KeyboardController2", keyboard);

    }
    /// <summary>
    /// Blocks other button input while the keyboard is open and copies the typed text into
    /// InputName once per frame until the keyboard reports done.
    /// </summary>
    public IEnumerator KeyboardController(TouchScreenKeyboard keyboard)
    {

        ButtonManager.instace.BlockInput();

        while (!keyboard.done)
        {
            InputName.Text = keyboard.text;
            yield return 0;
        }
        ButtonManager.instace.BlockInputEnd();
    }

    /// <summary>
    /// Edits the name on an already saved score. The old name is captured before typing starts. The
    /// text is cut to 8 characters as it is typed, so a 10-letter entry keeps its first 8. When
    /// done, the saved entry with the same points and the old name is renamed to the text of
    /// NameToHighScores.
    /// </summary>
    public IEnumerator KeyboardController2(TouchScreenKeyboard keyboard)
    {
        string oldName = lastScoreAddedString;
        ButtonManager.instace.BlockInput();
        while (!keyboard.done)
        {
            if (keyboard.text.Length >= 8)
                keyboard.text = keyboard.text.Substring(0, 8);
            InputName2.Text = keyboard.text;
            yield return 0;
        }
        lastScoreAddedString = NameToHighScores.text;
        HighScores.instance.ChangeScoreName(new Score(UI.instance.PointsValue, oldName), new Score(UI.instance.PointsValue, NameToHighScores.text), ModeController.instance.gameMode, ModeController.instance.gameType);       
        ButtonManager.instace.BlockInputEnd();
    }
    /// <summary>
    /// Stores the language in the field and in PlayerPrefs, refreshes the menu texts and font, then
    /// sends ShowPanel to the options panel and its children. Children without a ShowPanel method
    /// are ignored.
    /// </summary>
    public void SwitchLanguage(Language language)
    {   
        
        this.language = language;
        LocalizationsController.instance.MainMenuUpdates();
        PlayerPrefs.SetInt("MyLanguage", (int)language);
        TextController.instance.ReloadFont();
        OptionsPanel.BroadcastMessage("ShowPanel", SendMessageOptions.DontRequireReceiver);
    }
    /// <summary>
    /// Rebuilds both flags and recolours the kits from the current countries. Old flag objects are
    /// destroyed first so only one flag per side exists. The colours are set on shared Material
    /// assets, so every renderer using them changes. The defender has two shirt and two shorts
    /// materials, and both get the same colour.
    /// </summary>
    public void UpdateFlags()
    {
        if (ShooterFlag != null)
            Destroy(ShooterFlag.gameObject);
        if (DeffenderFlag != null)
            Destroy(DeffenderFlag.gameObject);
        ShooterFlag = Instantiate(FlagsPrefabs[(int)ShooterCountry], ShooterFlagposition.position, ShooterFlagposition.rotation) as Transform;
        ShooterFlag.parent = ShooterFlagposition;
        DeffenderFlag = Instantiate(FlagsPrefabs[(int)DeffenderCountry], DeffenderFlagposition.position, DeffenderFlagposition.rotation) as Transform;
        DeffenderFlag.parent = DeffenderFlagposition;
        ShooterShirt.color = ShirtsColor[(int)ShooterCountry];
        ShooterShort.color = ShortsColor[(int)ShooterCountry];
        DeffenderShirt.color = ShirtsColor[(int)DeffenderCountry];
        DeffenderShirt2.color = ShirtsColor[(int)DeffenderCountry];
        DeffenderShort.color = ShortsColor[(int)DeffenderCountry];
        DeffenderShort2.color = ShortsColor[(int)DeffenderCountry];
    }
    /// <summary>
    /// Resets per-match state and starts KickBall on the stage for the game type: the tutorial
    /// stage for practice, the sudden death stage for sudden death, and KickBall's default for
    /// every other type.
    /// </summary>
    public void StartGame()
    {
        LightmapController.instance.ShootingStart();
        if (ModeController.instance.IsBabyMode == true)
        {
            ModeController.instance.SudenDeathLevel = 0;
            // Baby mode gets 1,000,000 restarts against 1 otherwise, which makes its restart count
            // effectively unlimited.
            ModeController.instance.FunnModeRestarts = 1000000;
        }
        else {
            ModeController.instance.SudenDeathLevel = 0;
            ModeController.instance.FunnModeRestarts = 1;
        }
        Dalnorio.instance.StartGame();


        Debug.Log("Restart Game");
        UI.instance.RestartUI(StageType.Normal);
        UI.instance.RestartLives(false);
        LevelDefinitions.instance.currentStage = 0;
        if (ModeController.instance.gameType == GameType.Practice)
        {
            KickBall.instance.StartGame(LevelDefinitions.instance.TutorialStage);
        }
        else if (ModeController.instance.gameType == GameType.SudenDeath)
        {
            KickBall.instance.StartGame(LevelDefinitions.instance.SudenDeathStage);
        }
        else
        {
            KickBall.instance.StartGame();
        }


    }

    /// <summary>
    /// Starts the tutorial from its first stage with tutorial UI and lives. It is reached from the
    /// first start, from the Tutorial button and from StartTutorialCoroutine.
    /// </summary>
    public void StartTutorial()
    {
        PluginManagerScript.Instance.ShowAdmob(false);
        TimerController.instance.Stop();
        Debug.Log("startTuotorial!!!!!!!!!!");
        KickBall.instance.currentTutorialStage = TutorialStage.Tutorial1;
        Dalnorio.instance.StartTutorial();
        UI.instance.RestartUI(StageType.Tutorial);
        UI.instance.RestartLives(true);
        LevelDefinitions.instance.currentStage = 0;

        KickBall.instance.StartGame(LevelDefinitions.instance.TutorialStage);
    }

    /// <summary>
    /// Each country button sets either the shooter or the defender country, chosen by
    /// ChangeShooterCountry, and then calls UpdateFlags.
    /// </summary>
    void AttachCountryButtonsEvent()
    {
        anglia.EOnPressEnd += anglia_EOnPressEnd;
        chorwacja.EOnPressEnd += chorwacja_EOnPressEnd;
        czechy.EOnPressEnd += czechy_EOnPressEnd;
        dania.EOnPressEnd += dania_EOnPressEnd;
        francja.EOnPressEnd += francja_EOnPressEnd;
        grecja.EOnPressEnd += grecja_EOnPressEnd;
        hiszpania.EOnPressEnd += hiszpania_EOnPressEnd;
        irlandia.EOnPressEnd += irlandia_EOnPressEnd;
        niderlandy.EOnPressEnd += niderlandy_EOnPressEnd;
        niemcy.EOnPressEnd += niemcy_EOnPressEnd;
        polska.EOnPressEnd += polska_EOnPressEnd;
        portugalia.EOnPressEnd += portugalia_EOnPressEnd;
        rosja.EOnPressEnd += rosja_EOnPressEnd;
        szwecja.EOnPressEnd += szwecja_EOnPressEnd;
        ukraina.EOnPressEnd += ukraina_EOnPressEnd;
        wlochy.EOnPressEnd += wlochy_EOnPressEnd;
        ChangeShooterButton.EOnPress += ChangeShooterButton_EOnPress;
        ChangeDeffenderButton.EOnPressEnd += ChangeDeffenderButton_EOnPressEnd;
    }

    void ChangeDeffenderButton_EOnPressEnd(Camera PressedCamera)
    {
        ChangeShooterCountry = false;
    }

    void ChangeShooterButton_EOnPress(Camera PressedCamera)
    {
        ChangeShooterCountry = true;
    }

    /// <summary>
    /// All country handlers follow the same pattern. With ChangeShooterCountry false, which is the
    /// field's default, the defender side is changed.
    /// </summary>
    void wlochy_EOnPressEnd(Camera PressedCamera)
    {
        if (ChangeShooterCountry)
            ShooterCountry = Country.wlochy;
        else
            DeffenderCountry = Country.wlochy;
        UpdateFlags();
    }

    void ukraina_EOnPressEnd(Camera PressedCamera)
    {
        if (ChangeShooterCountry)
            ShooterCountry = Country.ukraina;
        else
            DeffenderCountry = Country.ukraina;
        UpdateFlags();
    }

    void szwecja_EOnPressEnd(Camera PressedCamera)
    {
        if (ChangeShooterCountry)
            ShooterCountry = Country.szwecja;
        else
            DeffenderCountry = Country.szwecja;
        UpdateFlags();
    }

    void rosja_EOnPressEnd(Camera PressedCamera)
    {
        if (ChangeShooterCountry)
            ShooterCountry = Country.rosja;
        else
            DeffenderCountry = Country.rosja;
        UpdateFlags();
    }

    void portugalia_EOnPressEnd(Camera PressedCamera)
    {
        if (ChangeShooterCountry)
            ShooterCountry = Country.portugalia;
        else
            DeffenderCountry = Country.portugalia;
        UpdateFlags();
    }

    void polska_EOnPressEnd(Camera PressedCamera)
    {
        if (ChangeShooterCountry)
            ShooterCountry = Country.polska;
        else
            DeffenderCountry = Country.polska;
        UpdateFlags();
    }

    void niemcy_EOnPressEnd(Camera PressedCamera)
    {
        if (ChangeShooterCountry)
            ShooterCountry = Country.niemcy;
        else
            DeffenderCountry = Country.niemcy;
        UpdateFlags();
    }

    void niderlandy_EOnPressEnd(Camera PressedCamera)
    {
        if (ChangeShooterCountry)
            ShooterCountry = Country.niderlandy;
        else
            DeffenderCountry = Country.niderlandy;
        UpdateFlags();
    }

    void irlandia_EOnPressEnd(Camera PressedCamera)
    {
        if (ChangeShooterCountry)
            ShooterCountry = Country.irlandia;
        else
            DeffenderCountry = Country.irlandia;
        UpdateFlags();
    }

    void hiszpania_EOnPressEnd(Camera PressedCamera)
    {
        if (ChangeShooterCountry)
            ShooterCountry = Country.hiszpania;
        else
            DeffenderCountry = Country.hiszpania;
        UpdateFlags();
    }

    void grecja_EOnPressEnd(Camera PressedCamera)
    {
        if (ChangeShooterCountry)
            ShooterCountry = Country.grecja;
        else
            DeffenderCountry = Country.grecja;
        UpdateFlags();
    }

    void francja_EOnPressEnd(Camera PressedCamera)
    {
        if (ChangeShooterCountry)
            ShooterCountry = Country.francja;
        else
            DeffenderCountry = Country.francja;
        UpdateFlags();
    }

    void dania_EOnPressEnd(Camera PressedCamera)
    {
        if (ChangeShooterCountry)
            ShooterCountry = Country.dania;
        else
            DeffenderCountry = Country.dania;
        UpdateFlags();
    }

    void czechy_EOnPressEnd(Camera PressedCamera)
    {
        if (ChangeShooterCountry)
            ShooterCountry = Country.czechy;
        else
            DeffenderCountry = Country.czechy;
        UpdateFlags();
    }

    void chorwacja_EOnPressEnd(Camera PressedCamera)
    {
        if (ChangeShooterCountry)
            ShooterCountry = Country.chorwacja;
        else
            DeffenderCountry = Country.chorwacja;
        UpdateFlags();
    }

    void anglia_EOnPressEnd(Camera PressedCamera)
    {
        if (ChangeShooterCountry)
            ShooterCountry = Country.anglia;
        else
            DeffenderCountry = Country.anglia;
        UpdateFlags();
    }
}
