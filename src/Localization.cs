/*
 * Stores the game's on-screen strings for twelve languages and lets the player switch between
 * them. Start builds a two-level table (language, then text key, then string) with one filler
 * method per language. It then hooks each language button's press-end event to a handler that
 * calls GameController.SwitchLanguage and then LocalizationsController.SettingUpdates.
 * GetString(Text) looks a key up under GameController's current language, fills the %T and %L
 * placeholders from the current game mode, and upper-cases the result. GetString(CustomText)
 * builds strings from live state such as high scores, player name, stage and game type. The table
 * and the static instance exist only after Start has run.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A MonoBehaviour, so Unity creates it from a scene object and calls Start once before that
/// object's first frame update. The public Button and SpriteText fields are expected to be filled
/// in the inspector before Start runs.
/// </summary>
public class Localization : MonoBehaviour
{

    /// <summary>
    /// The translation table. The outer key is the language and the inner key is the text id. It is
    /// null until Start creates it, so any GetString call before then throws. Each inner dictionary
    /// is filled by one Add method and is never changed after Start.
    /// </summary>
    Dictionary<Language, Dictionary<Text, string>> data;

    /// <summary>
    /// Static handle other components use to reach this localizer. Start assigns it, so code that
    /// reads it before this component's Start has run sees whatever it held before (null on a first
    /// load).
    /// </summary>
    public static Localization instance;

    /// <summary>
    /// One button per language. Start subscribes each to its own ChangeTo handler. If any of these
    /// is left unassigned, the subscription line for it throws a NullReferenceException and the
    /// buttons wired after it never get a handler.
    /// </summary>
    public Button PL;
    public Button EN;
    public Button DE;
    public Button ES;
    public Button FR;
    public Button IT;
    public Button JA;
    public Button KO;
    public Button NL;
    public Button PT;
    public Button RU;
    public Button ZH;
    
    /// <summary>
    /// Source of the player's name. GetString(CustomText) returns its Text for PlayersName and also
    /// passes it to HighScores to look up that player's best score.
    /// </summary>
    public SpriteText PlayerName;

    /// <summary>
    /// Builds the table before hooking up the buttons. A button handler only reaches GameController
    /// and LocalizationsController, but a refresh that follows it is likely to call GetString,
    /// which needs a populated table.
    /// </summary>
    void Start()
    {
        // A fresh outer dictionary on every Start, so the Add methods below never meet a language
        // key left over from an earlier run. Dictionary.Add would throw ArgumentException on such
        // a duplicate.
        data = new Dictionary<Language, Dictionary<Text, string>>();

        // Published before the tables are filled. Nothing in between yields control, so no other
        // component can observe the instance while the tables are partly built.
        instance = this;

        // Each Add method registers exactly one language key, so each must run exactly once. Their
        // order does not affect lookups, because the table is keyed by Language and not by
        // position. A language whose Add call is missing would make GetString throw
        // KeyNotFoundException once that language is selected.
        AddEnglish();
        AddPolski();
        AddDE();
        AddES();
        AddFR();
        AddIT();
        AddJA();
        AddKO();
        AddNL();
        AddPT();
        AddRU();
        AddZH();
        
        
        // Anonymous delegates adapt the EOnPressEnd signature, which passes the pressing Camera,
        // to the ChangeTo handlers. The handlers receive the camera but do not use it. Start runs
        // once per component, so each button gets a single subscription and one press triggers one
        // switch.
        EN.EOnPressEnd += delegate(Camera cam)
                          {
                              // Forwards the press to the English handler. The remaining
                              // subscriptions follow the same pattern, each routing its button to
                              // the matching language handler.
                              ChangeToEN(cam);
                          };
        PL.EOnPressEnd += delegate(Camera cam)
                          {
                              ChangeToPL(cam);
                          };
        DE.EOnPressEnd += delegate(Camera cam)
                          {
                              ChangeToDE(cam);
                          };
        ES.EOnPressEnd += delegate(Camera cam)
                          {
                              ChangeToES(cam);
                          };
        FR.EOnPressEnd += delegate(Camera cam)
                          {
                              ChangeToFR(cam);
                          };
        IT.EOnPressEnd += delegate(Camera cam)
                          {
                              ChangeToIT(cam);
                          };
        JA.EOnPressEnd += delegate(Camera cam)
                          {
                              ChangeToJA(cam);
                          };
        KO.EOnPressEnd += delegate(Camera cam)
                          {
                              ChangeToKO(cam);
                          };
        NL.EOnPressEnd += delegate(Camera cam)
                          {
                              ChangeToNL(cam);
                          };
        PT.EOnPressEnd += delegate(Camera cam)
                          {
                              ChangeToPT(cam);
                          };
        RU.EOnPressEnd += delegate(Camera cam)
                          {
                              ChangeToRU(cam);
                          };
        // Last button wired. A missing ZH button would only affect this subscription, because all
        // earlier ones are already attached.
        ZH.EOnPressEnd += delegate(Camera cam)
                          {
                              ChangeToZH(cam);
                          };
    }

    /// <summary>
    /// Polish handler. Every ChangeTo method has the same two-step shape and differs only in the
    /// Language value it passes.
    /// </summary>
    void ChangeToPL(Camera PressedCamera)
    {
        // Switches first, so any text fetched during the refresh on the next line is looked up
        // under the newly chosen language. GetString reads GameController.instance.language on
        // every call and keeps no cached copy.
        GameController.instance.SwitchLanguage(Language.PL);
        // Triggers the refresh after the switch. Reversing these two lines would redraw the screen
        // in the old language until the next refresh.
        LocalizationsController.instance.SettingUpdates();
    }
    /// <summary>
    /// English handler: same switch-then-refresh order as the Polish one, passing Language.EN.
    /// </summary>
    void ChangeToEN(Camera PressedCamera)
    {
        GameController.instance.SwitchLanguage(Language.EN);
        LocalizationsController.instance.SettingUpdates();
    }
    /// <summary>
    /// German handler: switch to Language.DE, then refresh.
    /// </summary>
    void ChangeToDE(Camera PressedCamera)
    {
        GameController.instance.SwitchLanguage(Language.DE);
        LocalizationsController.instance.SettingUpdates();
    }
    /// <summary>
    /// Spanish handler: switch to Language.ES, then refresh.
    /// </summary>
    void ChangeToES(Camera PressedCamera)
    {
        GameController.instance.SwitchLanguage(Language.ES);
        LocalizationsController.instance.SettingUpdates();
    }
    /// <summary>
    /// French handler: switch to Language.FR, then refresh.
    /// </summary>
    void ChangeToFR(Camera PressedCamera)
    {
        GameController.instance.SwitchLanguage(Language.FR);
        LocalizationsController.instance.SettingUpdates();
    }
    /// <summary>
    /// Italian handler: switch to Language.IT, then refresh.
    /// </summary>
    void ChangeToIT(Camera PressedCamera)
    {
        GameController.instance.SwitchLanguage(Language.IT);
        LocalizationsController.instance.SettingUpdates();
    }
    /// <summary>
    /// Japanese handler: switch to Language.JA, then refresh.
    /// </summary>
    void ChangeToJA(Camera PressedCamera)
    {
        GameController.instance.SwitchLanguage(Language.JA);
        LocalizationsController.instance.SettingUpdates();
    }
    /// <summary>
    /// Korean handler: switch to Language.KO, then refresh.
    /// </summary>
    void ChangeToKO(Camera PressedCamera)
    {
        GameController.instance.SwitchLanguage(Language.KO);
        LocalizationsController.instance.SettingUpdates();
    }
    /// <summary>
    /// Dutch handler: switch to Language.NL, then refresh.
    /// </summary>
    void ChangeToNL(Camera PressedCamera)
    {
        GameController.instance.SwitchLanguage(Language.NL);
        LocalizationsController.instance.SettingUpdates();
    }
    /// <summary>
    /// Portuguese handler: switch to Language.PT, then refresh.
    /// </summary>
    void ChangeToPT(Camera PressedCamera)
    {
        GameController.instance.SwitchLanguage(Language.PT);
        LocalizationsController.instance.SettingUpdates();
    }
    /// <summary>
    /// Russian handler: switch to Language.RU, then refresh.
    /// </summary>
    void ChangeToRU(Camera PressedCamera)
    {
        GameController.instance.SwitchLanguage(Language.RU);
        LocalizationsController.instance.SettingUpdates();
    }
    /// <summary>
    /// Chinese handler: switch to Language.ZH, then refresh.
    /// </summary>
    void ChangeToZH(Camera PressedCamera)
    {
        GameController.instance.SwitchLanguage(Language.ZH);
        LocalizationsController.instance.SettingUpdates();
    }

    /// <summary>
    /// Fills the English table. Every Text key that GetString may be asked for must be added here
    /// and in each other Add method. A key missing from one language throws KeyNotFoundException
    /// only while that language is active.
    /// </summary>
    void AddEnglish()
    {
        // The inner dictionary is registered in the outer table before it is filled. Because the
        // outer table stores a reference, the entries added afterwards are still visible through
        // it.
        Dictionary<Text, string> language = new Dictionary<Text, string>();
        data.Add(Language.EN, language);

        language.Add(Text.Points, "POINTS");
        language.Add(Text.Level, "LEVEL");
        language.Add(Text.Stage, "STAGE");
        language.Add(Text.HighScores, "HIGH SCORES");
        language.Add(Text.MoreGames, "MORE GAMES");
        language.Add(Text.Play, "PLAY");
        language.Add(Text.Menu, "MENU");
        language.Add(Text.NewGame, "NEW GAME");
        language.Add(Text.Player, "PLAYER");
        language.Add(Text.Options, "OPTIONS");
        language.Add(Text.Sounds, "SOUNDS");
        language.Add(Text.Music, "MUSIC");
        language.Add(Text.Language, "LANGUAGE");
        // Tutorial strings may carry "\n" to force a line break where the text is drawn. The
        // placeholders %L (shots) and %T (seconds) are left in the stored text and only filled in
        // by GetString.
        language.Add(Text.Tutorial1, "TO SCORE A GOAL, FLICK THE BALL WITH YOUR FINGER.");
        language.Add(Text.Tutorial2, "TO SPIN THE BALL, DRAW A CURVE ON THE SCREEN WITH YOUR FINGER.\nHIT THE TARGETS TO SCORE ADDITIONAL BONUS POINTS.");
        // %L here becomes the shot count chosen by game mode. Traced in Kids mode: "YOU HAVE %L
        // SHOTS." turns into "YOU HAVE 7 SHOTS.", and in Endless mode into "YOU HAVE 2 x 5 SHOTS."
        // before upper-casing gives "2 X 5".
        language.Add(Text.Tutorial3, "YOU HAVE %L SHOTS. \nIF YOU MISS YOU LOSE 1 BALL. \nWHEN YOU LOSE ALL BALLS YOU END THE GAME.");
        language.Add(Text.GameOver, "GAME OVER");
        language.Add(Text.NewHighScore, "NEW HIGH SCORE");
        language.Add(Text.Skip, "SKIP");
        language.Add(Text.MoreFreeGames, "MORE FREE GAMES");
        language.Add(Text.YourName, "YOUR NAME");
        language.Add(Text.YourScore, "YOUR SCORE");
        language.Add(Text.YourHighScore, "YOUR HIGH SCORE");
        language.Add(Text.TapToChange, "TAP TO CHANGE");
        language.Add(Text.Computer, "COMPUTER");
        language.Add(Text.Pause, "PAUSE");
        language.Add(Text.Resume, "RESUME");
        language.Add(Text.Tutorial, "TUTORIAL");
        language.Add(Text.Next, "NEXT");
        language.Add(Text.Restart, "RESTART");
        language.Add(Text.FunMode, "FUN GAME");
        language.Add(Text.KidsMode, "KIDS GAME");
        language.Add(Text.NormalMode, "NORMAL MODE");
        // Stored in mixed case. GetString upper-cases it, so it reaches the screen as "WOULD YOU
        // LIKE TO TURN ON FUN MODE?" when fetched through that method.
        language.Add(Text.IAPFunTittle, "Would you like to turn on Fun Mode?");
        language.Add(Text.IAPFunDescription, "In Fun Mode you get another chance when you Game Over. Perfect to get that extra score.");
        language.Add(Text.IAPKidsTittle, "Would you like to turn on Kids Mode?");
        language.Add(Text.IAPKidsDescription, "In Kids Mode, the Goal is wider, you get Extra lives and the game is easier. Perfect distraction for your kids.");
        language.Add(Text.Yes, "YES!");
        language.Add(Text.No, "No");
        language.Add(Text.More, "MORE");
        language.Add(Text.ClassicType, "CLASSIC");
        language.Add(Text.SudenDeathType, "TARGET MODE");
        language.Add(Text.TimeAttackType, "TIME ATTACK");
        language.Add(Text.PracticeType, "PRACTICE");
        language.Add(Text.Tutorial22, "TO SPIN THE BALL, DRAW A CURVE ON THE SCREEN WITH YOUR FINGER. HIT THE TARGETS TO SCORE EXTRA POINTS & ADDITIONAL TIME.");
        // %T is replaced by the mode's time. With the default mode this reads "YOU HAVE 60 SECONDS
        // TO PLAY.", and in Kids mode "YOU HAVE 120 SECONDS TO PLAY."
        language.Add(Text.Tutorial23, "YOU HAVE %T SECONDS TO PLAY.");
        language.Add(Text.Tutorial33, "YOU HAVE %T SECONDS TO PLAY.");
        language.Add(Text.IAPBabyTittle, "Would you like to turn on Baby Mode?");
        language.Add(Text.IAPBabyDescription, "In Baby Mode you don't ever lose the game! This is perfect distractions for your toddler!");
        language.Add(Text.IAPDeluxeTittle, "Would You like to buy the Deluxe Pack?");
        language.Add(Text.IAPDeluxeDescription, "This unlocks all game features!");
        language.Add(Text.DeluxeMode, "DELUXE PACK");
        language.Add(Text.BabyMode, "BABY GAME");
        language.Add(Text.TutorialHighSwipeLongGo, "The longer your swipe  is, the higher the ball wil go.");

        // The Lesson keys are shorter, single-sentence tutorial steps. GetString(CustomText) joins
        // some of them, for example Lesson6, Lesson7 and Lesson8 into the classic Tutorial3 text.
        language.Add(Text.Lesson1, "TO SCORE A GOAL, FLICK THE BALL WITH YOUR FINGER.");
        language.Add(Text.Lesson2, "THE LONGER YOUR SWIPE IS,THE HIGHER THE BALL WILL GO. DESTROY ONE HIGH TARGET TO PROGRESS.");
        language.Add(Text.Lesson3, "THE SHORTER YOUR SWIPE IS THE LOWER THE BALL WILL GO. DESTROY ONE LOW TARGET TO PROGRESS.");
        language.Add(Text.Lesson4, "TO SPIN THE BALL, DRAW A CURVE ON THE SCREEN WITH YOUR FINGER.");
        language.Add(Text.Lesson5, "HIT THE TARGETS TO SCORE ADDITIONAL BONUS POINTS.");
        language.Add(Text.Lesson6, "YOU HAVE %L SHOTS.");
        language.Add(Text.Lesson7, "IF YOU MISS, YOU LOSE 1 BALL.");
        language.Add(Text.Lesson8, "WHEN YOU LOSE ALL BALLS YOU END THE GAME.");
        
        // Lesson51, Lesson52 and Lesson53 are the per-game-type variants picked by the
        // TutorialAdditionalPoints custom text: classic, time attack and the targets type in that
        // order.
        language.Add(Text.Lesson51, "HIT THE TARGETS TO SCORE ADDITIONAL BONUS POINTS.");
        language.Add(Text.Lesson52, "HIT THE TARGETS TO SCORE EXTRA POINTS & ADDITIONAL TIME.");
        language.Add(Text.Lesson53, "HIT ALL THE TARGETS TO GET NEW ONES ");
        language.Add(Text.Lesson9, "YOU HAVE %T SECONDS TO PLAY.");

    }
    /// <summary>
    /// Fills the Polish table. It uses the same key set as English and registers under Language.PL
    /// before adding entries.
    /// </summary>
    void AddPolski()
    {
        Dictionary<Text, string> language = new Dictionary<Text, string>();
        data.Add(Language.PL, language);

        language.Add(Text.Points, "PUNKTY");
        language.Add(Text.Level, "POZIOM");
        language.Add(Text.Stage, "STRZAŁ");
        language.Add(Text.HighScores, "REKORDY");
        language.Add(Text.MoreGames, "WIĘCEJ GIER");
        language.Add(Text.Play, "GRAJ");
        language.Add(Text.Menu, "MENU");
        language.Add(Text.NewGame, "NOWA GRA");
        language.Add(Text.Player, "GRACZ");
        language.Add(Text.Options, "OPCJE");
        language.Add(Text.Sounds, "DŹWIĘKI");
        language.Add(Text.Music, "MUZYKA");
        language.Add(Text.Language, "JĘZYK");
        language.Add(Text.Tutorial1, "ABY STRZELIĆ BRAMKĘ, MACHNIJ PIŁKĘ PALCEM.");
        language.Add(Text.Tutorial2, "ABY PODKRĘCIĆ PIŁKĘ, NARYSUJ PALCEM KRZYWĄ LINIĘ NA EKRANIE. \nGDY TRAFISZ W CEL ZDOBĘDZIESZ DODATKOWE PUNKTY.");
        // Carries the %L placeholder like the English version, so the shot count is substituted
        // here too.
        language.Add(Text.Tutorial3, "MASZ %L STRZAŁÓW. KIEDY CHYBISZ, TRACISZ 1 PIŁKĘ. KIEDY STRACISZ WSZYSTKIE PIŁKI, GRA SIĘ KOŃCZY.");
        language.Add(Text.GameOver, "KONIEC GRY");
        language.Add(Text.NewHighScore, "NOWY REKORD");
        language.Add(Text.Skip, "POMIŃ");
        language.Add(Text.MoreFreeGames, "WIĘCEJ DARMOWYCH GIER");
        language.Add(Text.YourName, "TWOJE IMIE");
        language.Add(Text.YourScore, "TWOJE PUNKTY");
        language.Add(Text.YourHighScore, "TWÓJ NAJLEPSZY WYNIK");
        language.Add(Text.TapToChange, "NACIŚNIJ ABY ZMIENIĆ");
        language.Add(Text.Computer, "KOMPUTER");
        language.Add(Text.Pause, "PAUZA");
        language.Add(Text.Resume, "WZNÓW");
        language.Add(Text.Tutorial, "SAMOUCZEK");
        language.Add(Text.Next, "DALEJ");
        language.Add(Text.Restart, "RESTART");
        language.Add(Text.FunMode, "TRYB ZABAWY");
        language.Add(Text.KidsMode, "TRYB DLA DZIECI");
        language.Add(Text.NormalMode, "TRYB KLASYCZNY");
        language.Add(Text.IAPFunTittle, "Czy chcesz włączyć tryb zabawy?");
        language.Add(Text.IAPFunDescription, "W trybie zabawy dostajesz dodatkową szansę po zakończeniu gry idealny, aby zdobyć dodatkowe punkty.");
        language.Add(Text.IAPKidsTittle, "Czy chcesz włączyć tryb dla dzieci?");
        language.Add(Text.IAPKidsDescription, "W trybie dla dzieci, bramka jest większa, otrzymujesz dodatkowe życia i gra jest prostsza. Idealny aby zająć twoje dzieci.");
        language.Add(Text.Yes, "TAK!");
        language.Add(Text.No, "NIE");
        language.Add(Text.More, "WIĘCEJ");
        language.Add(Text.ClassicType, "KLASYCZNY");
        language.Add(Text.SudenDeathType, "CEL");
        language.Add(Text.TimeAttackType, "NA CZAS");
        language.Add(Text.PracticeType, "PRAKTYKA");
        language.Add(Text.Tutorial22, "ABY PODKRĘCIĆ PIŁKĘ, NARYSUJ PALCEM KRZYWĄ LINIĘ NA EKRANIE. \nGDY TRAFISZ W CEL ZDOBĘDZIESZ DODATKOWE PUNKTY I CZAS.");
        // Polish strings keep the %T marker in a different position in the sentence. Replace finds
        // it wherever it sits, so word order can differ per language.
        language.Add(Text.Tutorial23, "MASZ %T SEKUND NA GRĘ. ZA TRAFIENIE W CEL DOSTAJESZ DODATKOWY CZAS");
        language.Add(Text.Tutorial33, "MASZ %T SEKUND NA GRĘ. TRAF WSZYSTKIE CELE ABY POJAWIŁY SIĘ KOLEJNE");
        language.Add(Text.IAPBabyTittle, "Czy chcesz włączyć tryb dziecięcy?");
        language.Add(Text.IAPBabyDescription, "W trybie dziecięcym nigdy nie przegrasz! To jestświetna zabawa dla twojego dziecka!");
        language.Add(Text.IAPDeluxeTittle, "Czy chcesz kupić PAKIET DELUX?");
        language.Add(Text.IAPDeluxeDescription, "To odblokuje wszystkie tryby w grze!");
        language.Add(Text.DeluxeMode, "PAKIET DELUX");
        language.Add(Text.BabyMode, "TRYB DZIECIĘCY");
        language.Add(Text.TutorialHighSwipeLongGo, "Im dłuższe machnięcie, tym wyżej poleci piłka.");

        language.Add(Text.Lesson1, "ZDOBĄDŹ GOLA, MACHNIJ PIŁKĘ PALCEM.");
        language.Add(Text.Lesson2, "IM DŁUŻSZE MACHNIĘCIE, TYM WYŻEJ POLECI PIŁKA. TRAF W WYŻSZY CEL.");
        language.Add(Text.Lesson3, "IM KRÓTSZE MACHNIĘCIE, TYM PIŁKA POLECI NIŻEJ. TRAF W NIŻSZY CEL.");
        language.Add(Text.Lesson4, "ABY PODKRĘCIĆ PIŁKĘ, NARYSUJ ZAKRZYWIONĄ LINIE NA EKRANIE.");
        language.Add(Text.Lesson5, "TRAF W CELE, ABY ZDOBYĆ WIĘCEJ PUNKTÓW.");
        language.Add(Text.Lesson6, "MASZ %L STRZAŁÓW.");
        language.Add(Text.Lesson7, "JEŚLI NIE ZDOBĘDZIESZ GOLA, STRACISZ JEDNĄ PIŁKĘ.");
        language.Add(Text.Lesson8, "KIEDY STRACISZ WSZYSTKIE PIŁKI, GRA ZAKOŃCZY SIĘ.");

        language.Add(Text.Lesson51, "TRAF W CELE, ABY ZDOBYĆ WIĘCEJ PUNKTÓW.");
        language.Add(Text.Lesson52, "TRAF W CELE, ABY ZDOBYĆ WIĘCEJ PUNKTÓW I DODATOWY CZAS.");
        language.Add(Text.Lesson53, "TRAFIENIE WE WSZYSTKIE CELE POWODUJE POJAWIENIE SIE NOWYCH TARCZ.");
        language.Add(Text.Lesson9, "MASZ %T SEKUND NA GRĘ.");
    }
    /// <summary>
    /// Fills the German table under Language.DE. Entries here are added in a slightly different
    /// order (Next comes after PracticeType). Order does not matter for a dictionary, only that
    /// each key is added once.
    /// </summary>
    void AddDE()
    {
        Dictionary<Text, string> language = new Dictionary<Text, string>();
        data.Add(Language.DE, language);

        language.Add(Text.Points, "PUNKTE");
        language.Add(Text.Level, "LEVEL");
        language.Add(Text.Stage, "STUFE");
        language.Add(Text.HighScores, "HÖCHSTPUNKTE");
        language.Add(Text.MoreGames, "WEITERE SPIELE");
        language.Add(Text.Play, "SPIELEN");
        language.Add(Text.Menu, "MENÜ");
        language.Add(Text.NewGame, "NEUES SPIEL");
        language.Add(Text.Player, "SPIELER");
        language.Add(Text.Options, "OPTIONEN");
        language.Add(Text.Sounds, "TÖNE");
        language.Add(Text.Music, "MUSIK");
        language.Add(Text.Language, "SPRACHE");
        language.Add(Text.Tutorial1, "SCHNIPPE DEN BALL MIT DEINEM FINGER, UM EIN TOR ZU SCHIESSEN.");
        language.Add(Text.Tutorial2, "ZEICHNE MIT DEINEM FINGER EINE KURVE AUF DEM BILDSCHIRM, UM DEN BALL ZU DREHEN. \nTRIFF DIE ZIELE, UM ZUSÄTZLICHE BONUSPUNKTE ZU ERGATTERN.");
        // Contains non-ASCII letters such as ß and umlauts. GetString's ToUpper leaves ß unchanged
        // under most cultures, so the stored text already uses the intended capitalisation.
        language.Add(Text.Tutorial3, "SIE HABEN %L SCHÜSSE. WENN SIE DANEBEN SCHIEßEN, VERLIEREN SIE EINEN BALL. WENN SIE ALLE BÄLLE VERLIEREN, IST DAS SPIEL ZUENDE.");
        language.Add(Text.GameOver, "SPIELENDE");
        language.Add(Text.NewHighScore, "NEUE HÖCHSTPUNKTE");
        language.Add(Text.Skip, "ÜBERSPR.");
        language.Add(Text.MoreFreeGames, "WEITERE SPIELE");
        language.Add(Text.YourName, "DEIN NAME");
        language.Add(Text.YourScore, "DEINE PUNKTZAHLEN");
        language.Add(Text.YourHighScore, "HÖCHSTPUNKTZAHLEN");
        language.Add(Text.TapToChange, "TIPPE AUF DAS DISPLAY, UM ZU ÄNDERN ");
        language.Add(Text.Computer, "KOMPUTER");
        language.Add(Text.Pause, "PAUSE");
        language.Add(Text.Resume, "FORTSETZEN");
        language.Add(Text.Tutorial, "ANLEITUNG");
        language.Add(Text.Restart, "RESTART");
        language.Add(Text.FunMode, "SPASS-MODUS");
        language.Add(Text.KidsMode, "KIDS-MODUS");
        language.Add(Text.NormalMode, "NORMAL");
        language.Add(Text.IAPFunTittle, "Möchtest du den Spaß-Modus anschalten?");
        language.Add(Text.IAPFunDescription, "Im Spaß-Modus erhältst du eine weitere Chance, wenn dein Spiel zu Ende ist. Perfekt, um Extrapunkte zu erhalten.");
        language.Add(Text.IAPKidsTittle, "Möchtest du den Kids-Modus anschalten?");
        language.Add(Text.IAPKidsDescription, "Im Kids-Modus ist das Tor breiter, du hast Extraleben und das Spiel ist leichter. Perfekter Zeitvertreib für Kinder.");
        language.Add(Text.Yes, "JA!");
        language.Add(Text.No, "NEIN");
        language.Add(Text.More, "WEITERE");
        language.Add(Text.ClassicType, "KLASSISCH");
        language.Add(Text.SudenDeathType, "BEGABTER SCHUSS");
        language.Add(Text.TimeAttackType, "ZEITANGRIFF");
        language.Add(Text.PracticeType, "ÜBUNG");
        // Adding Next here instead of next to Restart is harmless. A second Add of Next in this
        // method would throw ArgumentException during Start.
        language.Add(Text.Next, "WEITER");
        language.Add(Text.Tutorial22, "ZEICHNE MIT DEINEM FINGER EINE KURVE AUF DEM BILDSCHIRM, UM DEN BALL ZU DREHEN. TRIFF DIE ZIELE, UM EXTRAPUNKTE & ZUSÄTZLICHE ZEIT GUTGESCHRIEBEN ZU BEKOMMEN.");
        language.Add(Text.Tutorial23, "DU HAST %T SEKUNDEN ZEIT ZUM SPIELEN. HOLE DIR ZUSÄTZLICHE ZEIT, INDEM DU DAS ZIEL TRIFFST.");
        language.Add(Text.Tutorial33, "DU HAST %T SEKUNDEN ZEIT ZUM SPIELEN. TRIFF ALLE ZIELE, UM NEUE ANGEZEIGT ZU BEKOMMEN");
        language.Add(Text.IAPBabyTittle, "Möchten Sie den Baby-Modus einschalten?");
        language.Add(Text.IAPBabyDescription, "Im Baby-Modus verlieren Sie das Spiel nie! Dies ist eine perfekte Zerstreuung für Ihr Kleinkind!");
        language.Add(Text.IAPDeluxeTittle, "Möchten Sie das Luxuspaket kaufen?");
        language.Add(Text.IAPDeluxeDescription, "Dies entsperrt alle Spielfunktionen!");
        language.Add(Text.DeluxeMode, "LUXUSPAKET");
        language.Add(Text.BabyMode, "BABY-MODUS");
        language.Add(Text.TutorialHighSwipeLongGo, "Je länger du mit dem Finger über den Bildschirm fährst, desto höher fliegt der Ball.");

        language.Add(Text.Lesson1, "SCHNIPPE DEN BALL MIT DEINEM FINGER, UM EIN TOR ZU SCHIESSEN.");
        language.Add(Text.Lesson2, "JE LÄNGER DU WISCHST, DESTO HÖHER FLIEGT DER BALL. ZERSTÖRE EIN HOHES ZIEL, DAMIT ES WEITERGEHT.");
        language.Add(Text.Lesson3, "JE KÜRZER DU WISCHST, DESTO NIEDRIGER FLIEGT DER BALL. ZERSTÖRE EIN NIEDRIGES ZIEL, DAMIT ES WEITERGEHT.");
        language.Add(Text.Lesson4, "ZEICHNE MIT DEINEM FINGER EINE KURVE AUF DEM BILDSCHIRM, UM DEN BALL ZU DREHEN. ");
        language.Add(Text.Lesson5, "TRIFF DIE ZIELE, UM ZUSÄTZLICHE BONUSPUNKTE ZU ERGATTERN.");
        language.Add(Text.Lesson6, "DU HAST %L SCHÜSSE. ");
        language.Add(Text.Lesson7, "TRIFFST DU NICHT, VERLIERST DU 1 BALL. ");
        language.Add(Text.Lesson8, "DAS SPIEL IST VORBEI, WENN DU ALLE BÄLLE VERLOREN HAST.");

        language.Add(Text.Lesson51, "TRIFF DIE ZIELE, UM ZUSÄTZLICHE BONUSPUNKTE ZU ERGATTERN.");
        language.Add(Text.Lesson52, "TRIFF DIE ZIELE, UM EXTRAPUNKTE & ZUSÄTZLICHE ZEIT GUTGESCHRIEBEN ZU BEKOMMEN.");
        language.Add(Text.Lesson53, "TRIFF ALLE ZIELE, UM NEUE ANGEZEIGT ZU BEKOMMEN");
        language.Add(Text.Lesson9, "DU HAST %T SEKUNDEN ZEIT ZUM SPIELEN. ");
    }
    /// <summary>
    /// Fills the Spanish table under Language.ES. It follows the same key list as the German table.
    /// </summary>
    void AddES()
    {
        Dictionary<Text, string> language = new Dictionary<Text, string>();
        data.Add(Language.ES, language);

        language.Add(Text.Points, "PUNTOS");
        language.Add(Text.Level, "NIVEL");
        language.Add(Text.Stage, "ETAPA");
        language.Add(Text.HighScores, "MEJORES PUNTAJES");
        language.Add(Text.MoreGames, "MÁS JUEGOS");
        language.Add(Text.Play, "JUGAR");
        language.Add(Text.Menu, "MENÚ");
        language.Add(Text.NewGame, "NUEVO JUEGO");
        language.Add(Text.Player, "JUGADOR");
        language.Add(Text.Options, "OPCIONES");
        language.Add(Text.Sounds, "SONIDOS");
        language.Add(Text.Music, "MÚSICA");
        language.Add(Text.Language, "IDIOMA");
        language.Add(Text.Tutorial1, "PARA MARCAR UN GOL, LANZA EL BALÓN CON EL DEDO.");
        language.Add(Text.Tutorial2, "PARA LANZAR EL BALÓN CON EFECTO, DIBUJA CON EL DEDO UNA CURVA EN LA PANTALLA. \nACIERTA EN LOS BLANCOS PARA CONSEGUIR PUNTOS EXTRA. ");
        language.Add(Text.Tutorial3, "TIENES %L TIROS. SI FALLAS, PIERDES UN BALÓN. CUANDO PIERDES TODOS LOS BALONES EL JUEGO SE ACABA.");
        language.Add(Text.GameOver, "JUEGO TERMINADO");
        language.Add(Text.NewHighScore, "NUEVO PUNTAJE MÁS ALTO");
        language.Add(Text.Skip, "SALTAR");
        language.Add(Text.MoreFreeGames, "MÁS JUEGOS");
        language.Add(Text.YourName, "TU NOMBRE");
        language.Add(Text.YourScore, "TUS PUNTUACIONES");
        language.Add(Text.YourHighScore, "TUS RÉCORDS");
        language.Add(Text.TapToChange, "TOCAR PARA CAMBIAR");
        language.Add(Text.Computer, "KOMPUTER");
        language.Add(Text.Pause, "PAUSA");
        language.Add(Text.Resume, "REANUDAR");
        language.Add(Text.Tutorial, "INSTRUCCIONES");
        language.Add(Text.Restart, "RESTART");
        language.Add(Text.FunMode, "MODO DIVERSIÓN");
        language.Add(Text.KidsMode, "MODO NIÑO");
        language.Add(Text.NormalMode, "NORMAL");
        language.Add(Text.IAPFunTittle, "¿Quieres activar el Fun Mode?");
        language.Add(Text.IAPFunDescription, "En el Fun Mode tendrás otra oportunidad al final del juego. Perfecto para obtener esa puntuación.");
        language.Add(Text.IAPKidsTittle, "¿Quieres activar el Kids Mode?");
        language.Add(Text.IAPKidsDescription, "En el Kids Mode, la portería es más ancha, tendrás vidas adicionales y el juego es más fácil. Una distracción perfecta para sus niños.");
        // Opening punctuation (¡, ¿) is part of the stored string and passes through Replace and
        // ToUpper unchanged.
        language.Add(Text.Yes, "¡SÍ!");
        language.Add(Text.No, "NO");
        language.Add(Text.More, "MÁS");
        language.Add(Text.ClassicType, "CLÁSICO");
        language.Add(Text.SudenDeathType, "TIRO ESPECIAL");
        language.Add(Text.TimeAttackType, "ATAQUE DE TIEMPO");
        language.Add(Text.PracticeType, "PRÁCTICA");
        language.Add(Text.Next, "SIGUIENTE");
        language.Add(Text.Tutorial22, "PARA LANZAR EL BALÓN CON EFECTO, DIBUJA CON EL DEDO UNA CURVA EN LA PANTALLA. ACIERTA EN LOS BLANCOS PARA CONSEGUIR PUNTOS EXTRA Y TIEMPO ADICIONAL.");
        // %T sits mid-sentence and is replaced by the mode's time, for example "EL JUEGO DURA 60
        // SEGUNDOS." in the default mode.
        language.Add(Text.Tutorial23, "EL JUEGO DURA %T SEGUNDOS. CONSIGUE TIEMPO EXTRA DISPARANDO A LOS BLANCOS.");
        language.Add(Text.Tutorial33, "EL JUEGO DURA %T SEGUNDOS. ACIERTA EN TODOS LOS BLANCOS PARA QUE SE RENUEVEN.");
        language.Add(Text.IAPBabyTittle, "¿Quieres activar el modo bebé?");
        language.Add(Text.IAPBabyDescription, "¡En el modo bebé nunca perderás la partida! Es perfecto para que tu bebé esté distraído.");
        language.Add(Text.IAPDeluxeTittle, "¿Quieres comprar el pack deluxe?");
        language.Add(Text.IAPDeluxeDescription, "¡Desbloqueará todas las opciones del juego!");
        language.Add(Text.DeluxeMode, "PACK DELUXE");
        language.Add(Text.BabyMode, "MODO BEBÉ");
        language.Add(Text.TutorialHighSwipeLongGo, "Cuanto más arrastres, más subirá la pelota. ");

        language.Add(Text.Lesson1, "PARA MARCAR UN GOL, LANZA EL BALÓN CON EL DEDO.");
        language.Add(Text.Lesson2, "CUANTO MÁS LARGO ES EL ARRASTRE, MÁS ALTO IRÁ LA PELOTA. DESTRUYE UN OBJETIVO ALTO PARA AVANZAR. ");
        language.Add(Text.Lesson3, "CUANTO MÁS CORTO ES EL ARRASTRE, MÁS BAJO IRÁ LA PELOTA. DESTRUYE UN OBJETIVO BAJO PARA AVANZAR.");
        language.Add(Text.Lesson4, "PARA LANZAR EL BALÓN CON EFECTO, DIBUJA CON EL DEDO UNA CURVA EN LA PANTALLA. ");
        language.Add(Text.Lesson5, "ACIERTA EN LOS BLANCOS PARA CONSEGUIR PUNTOS EXTRA. ");
        language.Add(Text.Lesson6, "TIENES %L TIROS. ");
        language.Add(Text.Lesson7, "SI NO ACIERTAS, PIERDES UN BALÓN. ");
        language.Add(Text.Lesson8, "CUANDO PIERDAS TODOS LOS  BALONES, SE ACABA EL JUEGO.");

        language.Add(Text.Lesson51, "ACIERTA EN LOS BLANCOS PARA CONSEGUIR PUNTOS EXTRA. ");
        language.Add(Text.Lesson52, "ACIERTA EN LOS BLANCOS PARA CONSEGUIR PUNTOS EXTRA Y TIEMPO ADICIONAL.");
        language.Add(Text.Lesson53, "ACIERTA EN TODOS LOS BLANCOS PARA QUE SE RENUEVEN.");
        language.Add(Text.Lesson9, "EL JUEGO DURA %T SEGUNDOS. ");
    }
    /// <summary>
    /// Fills the French table under Language.FR.
    /// </summary>
    void AddFR()
    {
        Dictionary<Text, string> language = new Dictionary<Text, string>();
        data.Add(Language.FR, language);

        language.Add(Text.Points, "POINTS");
        language.Add(Text.Level, "NIVEAU");
        language.Add(Text.Stage, "ÉTAPE");
        language.Add(Text.HighScores, "MEILLEURS SCORES");
        language.Add(Text.MoreGames, "PLUS DE JEUX");
        language.Add(Text.Play, "JOUER");
        language.Add(Text.Menu, "MENU");
        language.Add(Text.NewGame, "NOUVEAU JEU");
        language.Add(Text.Player, "JOUEUR");
        language.Add(Text.Options, "OPTIONS");
        language.Add(Text.Sounds, "SONS");
        language.Add(Text.Music, "MUSIQUE");
        language.Add(Text.Language, "LANGUE");
        language.Add(Text.Tutorial1, "POUR MARQUER UN GOAL, DONNE UN COUP SUR LA BALLE AVEC TON DOIGT.");
        language.Add(Text.Tutorial2, "POUR FAIRE TOURNER LA BALLE, TRACE UN ARC DE CERCLE SUR L'ÉCRAN AVEC TON DOIGT. \nTOUCHE LES CIBLES POUR AJOUTER DES POINTS BONUS A TON SCORE.");
        language.Add(Text.Tutorial3, "VOUS AVEZ %L ESSAIS. SI VOUS LOUPEZ, VOUS PERDEZ 1 BALLE. SI VOUS PERDEZ TOUTES LES BALLES, LE JEU PRENDRA FIN.");
        language.Add(Text.GameOver, "PARTIE TERMINÉE");
        language.Add(Text.NewHighScore, "NOUVEAU MEILLEUR SCORE");
        language.Add(Text.Skip, "PASSER");
        language.Add(Text.MoreFreeGames, "PLUS DE JEUX");
        language.Add(Text.YourName, "TON NOM");
        language.Add(Text.YourScore, "TES SCORES");
        language.Add(Text.YourHighScore, "TES RECORDS");
        language.Add(Text.TapToChange, "TOUCHE POUR MODIFIER");
        language.Add(Text.Computer, "KOMPUTER");
        language.Add(Text.Pause, "PAUSE");
        language.Add(Text.Resume, "REPRENDRE");
        language.Add(Text.Tutorial, "INSTRUCTIONS");
        language.Add(Text.Restart, "RESTART");
        language.Add(Text.FunMode, "MODE FUN");
        language.Add(Text.KidsMode, "MODE ENFANT");
        language.Add(Text.NormalMode, "NORMAL");
        language.Add(Text.IAPFunTittle, "Ça vous dirait de vous placer en mode Divertissement ?");
        language.Add(Text.IAPFunDescription, "En mode Divertissement vous obtenez une chance de plus lorsque la partie est finie. Idéal pour obtenir des points supplémentaires.");
        language.Add(Text.IAPKidsTittle, "Ça vous dirait de vous placer en mode Enfants ?");
        language.Add(Text.IAPKidsDescription, "En mode Enfants, les buts sont plus larges, vous obtenez des vies supplémentaires et le jeu est plus facile. C'est un jeu idéal pour vos enfants.");
        // The space before "!" and "?" in French entries is stored literally and shown as is.
        language.Add(Text.Yes, "OUI !");
        language.Add(Text.No, "NON");
        language.Add(Text.More, "PLUS DE");
        language.Add(Text.ClassicType, "CLASSIQUE");
        language.Add(Text.SudenDeathType, "TIR D'ADRESSE");
        language.Add(Text.TimeAttackType, "ATTAQUE À TEMPS");
        language.Add(Text.PracticeType, "PRATIQUE");
        language.Add(Text.Next, "PROCHAINE");
        language.Add(Text.Tutorial22, "POUR FAIRE TOURNER LA BALLE, TRACE UN ARC DE CERCLE SUR L'ÉCRAN AVEC TON DOIGT. TOUCHE LES CIBLES POUR GAGNER DES POINTS ET DU TEMPS SUPPLÉMENTAIRES.");
        language.Add(Text.Tutorial23, "TU AS %T SECONDES POUR JOUER. OBTIENS DU TEMPS SUPPLÉMENTAIRE EN TOUCHANT LA CIBLE.");
        language.Add(Text.Tutorial33, "TU AS %T SECONDES POUR JOUER. TOUCHE TOUTES LES CIBLES POUR OBTENIR DES NOUVELLES BALLES");
        language.Add(Text.IAPBabyTittle, "Activer le mode Bébé?");
        language.Add(Text.IAPBabyDescription, "En mode Bébé, on ne perd jamais! Vos bambins n'ont pas fini de s'amuser!");
        language.Add(Text.IAPDeluxeTittle, "Souhaitez-vous acheter le Pack Deluxe ?");
        language.Add(Text.IAPDeluxeDescription, "Ceci déverrouille toutes les fonctions du jeu !");
        language.Add(Text.DeluxeMode, "PACK DELUXE");
        language.Add(Text.BabyMode, "MODE BÉBÉ");
        language.Add(Text.TutorialHighSwipeLongGo, "Un glissement plus long vous permettra d'envoyer votre balle plus haut.");

        language.Add(Text.Lesson1, "POUR MARQUER UN GOAL, DONNE UN COUP SUR LA BALLE AVEC TON DOIGT.");
        language.Add(Text.Lesson2, "PLUS LONGTEMPS VOUS BALAYEZ, LE PLUS HAUT IRA LA BALLE. DÉTRUISEZ UNE CIBLE HAUTE POUR CONTINUER.");
        language.Add(Text.Lesson3, "MOINS LONGTEMPS VOUS BALAYEZ, LE PLUS BAS IRA LA BALLE. DÉTRUISEZ UNE CIBLE BASSE POUR PROGRESSER. ");
        language.Add(Text.Lesson4, "POUR FAIRE TOURNER LA BALLE, TRACE UN ARC DE CERCLE SUR L'ÉCRAN AVEC TON DOIGT.");
        language.Add(Text.Lesson5, "TOUCHE LES CIBLES POUR AJOUTER DES POINTS BONUS A TON SCORE.");
        language.Add(Text.Lesson6, "TU AS %L TIRS.");
        language.Add(Text.Lesson7, "SI TU RATES, TU PERDS UNE BALLE.");
        language.Add(Text.Lesson8, "LE JEU SE TERMINE LORSQUE TU AS PERDU TOUTES LES BALLES.");

        language.Add(Text.Lesson51, "TOUCHE LES CIBLES POUR AJOUTER DES POINTS BONUS A TON SCORE.");
        language.Add(Text.Lesson52, "TOUCHE LES CIBLES POUR GAGNER DES POINTS ET DU TEMPS SUPPLÉMENTAIRES.");
        language.Add(Text.Lesson53, "TOUCHE TOUTES LES CIBLES POUR OBTENIR DES NOUVELLES BALLES.");
        language.Add(Text.Lesson9, "TU AS %T SECONDES POUR JOUER.");
    }
    /// <summary>
    /// Fills the Italian table under Language.IT.
    /// </summary>
    void AddIT()
    {
        Dictionary<Text, string> language = new Dictionary<Text, string>();
        data.Add(Language.IT, language);

        language.Add(Text.Points, "PUNTI");
        language.Add(Text.Level, "LIVELLO");
        language.Add(Text.Stage, "QUADRO");
        language.Add(Text.HighScores, "PUNTEGGI MIGLIORI");
        language.Add(Text.MoreGames, "ALTRI GIOCHI");
        language.Add(Text.Play, "GIOCA");
        language.Add(Text.Menu, "MENU");
        language.Add(Text.NewGame, "NUOVA PARTITA");
        language.Add(Text.Player, "GIOCATORE");
        language.Add(Text.Options, "OPZIONI");
        language.Add(Text.Sounds, "SUONI");
        language.Add(Text.Music, "MUSICA");
        language.Add(Text.Language, "LINGUA");
        language.Add(Text.Tutorial1, "PER SEGNARE UN GOAL, MUOVI LA PALLA CON UN DITO. ");
        language.Add(Text.Tutorial2, "PER DARE EFFETTO ALLA PALLA, TRACCIA UNA CURVA SULLO SCHERMO CON UN DITO. \nCOLPISCI GLI OBIETTIVI PER OTTENERE PUNTI BONUS. ");
        language.Add(Text.Tutorial3, "HAI A DISPOSIZIONE %L TIRI. SE SBAGLI PERDERAI 1 PALLONE. LA PARTITA TERMINERÀ QUANDO AVRAI PERSO TUTTI I PALLONI.");
        language.Add(Text.GameOver, "FINE DELLA PARTITA");
        language.Add(Text.NewHighScore, "NUOVO MIGLIOR PUNTEGGIO");
        language.Add(Text.Skip, "IGNORA");
        language.Add(Text.MoreFreeGames, "ALTRI GIOCHI");
        language.Add(Text.YourName, "TUO NOME");
        language.Add(Text.YourScore, "TUO PUNTEGGIO");
        language.Add(Text.YourHighScore, "TUOI RECORD");
        language.Add(Text.TapToChange, "TOCCA PER CAMBIARE");
        language.Add(Text.Computer, "KOMPUTER");
        language.Add(Text.Pause, "PAUSA");
        language.Add(Text.Resume, "RIPRENDI");
        language.Add(Text.Tutorial, "ISTRUZIONI");
        language.Add(Text.Restart, "RESTART");
        language.Add(Text.FunMode, "MODALITÀ SPASSO");
        language.Add(Text.KidsMode, "MODALITÀ BIMBI ");
        language.Add(Text.NormalMode, "NORMALE");
        language.Add(Text.IAPFunTittle, "Vuoi attivare la Modalità divertente?");
        language.Add(Text.IAPFunDescription, "Nella Modalità divertente hai un'altra possibilità quando la partita finisce. È perfetta per ottenere quei punti extra.");
        language.Add(Text.IAPKidsTittle, "Vuoi attivare la Modalità bambini?");
        language.Add(Text.IAPKidsDescription, "Nella Modalità bambini l'obiettivo è più ampio, si ottengono vite extra e il gioco è più semplice. È un'ottimo passatempo per i più piccoli.");
        // Stored without an exclamation mark, unlike several other languages. GetString returns
        // exactly what is stored, so punctuation is per language.
        language.Add(Text.Yes, "SÌ");
        language.Add(Text.No, "NO");
        language.Add(Text.More, "ALTRI");
        language.Add(Text.ClassicType, "CLASSICA");
        language.Add(Text.SudenDeathType, "LANCIO DI ABILITÀ");
        language.Add(Text.TimeAttackType, "ATTACCO A TEMPO");
        language.Add(Text.PracticeType, "PRATICA");
        language.Add(Text.Next, "AVANTI");
        language.Add(Text.Tutorial22, "PER DARE EFFETTO ALLA PALLA, TRACCIA UNA CURVA SULLO SCHERMO CON UN DITO. COLPISCI GLI OBIETTIVI PER OTTENERE PUNTI EXTRA E TEMPO AGGIUNTIVO. ");
        language.Add(Text.Tutorial23, "HAI %T SECONDI PER GIOCARE. OTTIENI TEMPO EXTRA COLPENDO L'OBIETTIVO. ");
        language.Add(Text.Tutorial33, "HAI %T SECONDI PER GIOCARE. COLPISCI TUTTI GLI OBIETTIVI PER OTTENERNE DI NUOVI");
        language.Add(Text.IAPBabyTittle, "Vuoi attivare la modalità Baby?");
        language.Add(Text.IAPBabyDescription, "Nella modalità Baby non perderai mai una partita! È perfetto per far divertire il tuo bambino!");
        language.Add(Text.IAPDeluxeTittle, "Vuoi acquistare il Pacchetto Deluxe?");
        language.Add(Text.IAPDeluxeDescription, "In questo modo sbloccherai tutte le funzioni del gioco!");
        language.Add(Text.DeluxeMode, "PACCHETTO DELUXE");
        language.Add(Text.BabyMode, "MODALITÀ BABY");
        language.Add(Text.TutorialHighSwipeLongGo, "Più a lungo farai scorrere il dito, maggiormente in alto andrà la palla.");

        language.Add(Text.Lesson1, "PER SEGNARE UN GOAL, MUOVI LA PALLA CON UN DITO. ");
        language.Add(Text.Lesson2, "PIÙ LO SFIORAMENTO SARÀ LUNGO, PIÙ LA PALLA ANDRÀ IN ALTO. PER AVANZARE ABBATTI UN OBIETTIVO ALTO.");
        language.Add(Text.Lesson3, "PIÙ LO SFIORAMENTO SARÀ CORTO, PIÙ LA PALLA ANDRÀ IN BASSO. PER AVANZARE ABBATTI UN OBIETTIVO BASSO.");
        language.Add(Text.Lesson4, "PER DARE EFFETTO ALLA PALLA, TRACCIA UNA CURVA SULLO SCHERMO CON UN DITO. ");
        language.Add(Text.Lesson5, "COLPISCI GLI OBIETTIVI PER OTTENERE PUNTI BONUS. ");
        language.Add(Text.Lesson6, "HAI %L TIRI. ");
        language.Add(Text.Lesson7, "SE SBAGLI, PERDI 1 PALLA. ");
        language.Add(Text.Lesson8, "IL GIOCO TERMINA QUANDO PERDI TUTTE LE PALLE. ");

        language.Add(Text.Lesson51, "COLPISCI GLI OBIETTIVI PER OTTENERE PUNTI BONUS. ");
        language.Add(Text.Lesson52, "COLPISCI GLI OBIETTIVI PER OTTENERE PUNTI EXTRA E TEMPO AGGIUNTIVO. ");
        language.Add(Text.Lesson53, "COLPISCI TUTTI GLI OBIETTIVI PER OTTENERNE DI NUOVI.");
        language.Add(Text.Lesson9, "HAI %T SECONDI PER GIOCARE. ");
    }
    /// <summary>
    /// Fills the Japanese table under Language.JA. ToUpper has no effect on kana or kanji, so these
    /// strings come out of GetString unchanged apart from placeholder filling and any Latin
    /// letters.
    /// </summary>
    void AddJA()
    {
        Dictionary<Text, string> language = new Dictionary<Text, string>();
        data.Add(Language.JA, language);

        language.Add(Text.Points, "ポイント");
        language.Add(Text.Level, "レベル");
        language.Add(Text.Stage, "ステージ");
        language.Add(Text.HighScores, "ハイスコア");
        language.Add(Text.MoreGames, "さらに多くのゲーム");
        language.Add(Text.Play, "プレイ");
        language.Add(Text.Menu, "メニュー");
        language.Add(Text.NewGame, "新ゲーム");
        language.Add(Text.Player, "プレーヤー");
        language.Add(Text.Options, "オプション");
        language.Add(Text.Sounds, "サウンド");
        language.Add(Text.Music, "音楽");
        language.Add(Text.Language, "言語");
        language.Add(Text.Tutorial1, "指でボールをフリックして、ゴールを決めます。");
        language.Add(Text.Tutorial2, "指で画面上に曲線を描いて、ボールをスピンさせます。 \nターゲットをヒットして追加ボーナスを獲得します。");
        // The %L placeholder directly precedes a counter word with no space. In Kids mode this
        // becomes "7回…", and in Endless mode "2 x 5回…" (upper-cased to "2 X 5").
        language.Add(Text.Tutorial3, "%L回シュートできます。得点できないとボールを1個失います。すべてのボールを失うとゲームが終了します。");
        language.Add(Text.GameOver, "ゲームオーバー");
        language.Add(Text.NewHighScore, "次のハイスコア");
        language.Add(Text.Skip, "スキップ");
        language.Add(Text.MoreFreeGames, "さらに多くのゲーム");
        language.Add(Text.YourName, "名前");
        language.Add(Text.YourScore, "得点");
        language.Add(Text.YourHighScore, "高得点");
        language.Add(Text.TapToChange, "変更するにはタップ");
        language.Add(Text.Computer, "Komputer");
        language.Add(Text.Pause, "一時停止");
        language.Add(Text.Resume, "再開");
        language.Add(Text.Tutorial, "遊び方");
        language.Add(Text.Restart, "Restart");
        language.Add(Text.FunMode, "お楽しみモード");
        language.Add(Text.KidsMode, "子供向けモード");
        language.Add(Text.NormalMode, "ノーマル");
        language.Add(Text.IAPFunTittle, "ファンモードをオンにしますか？");
        language.Add(Text.IAPFunDescription, "ファンモードではゲームオーバーになってももう一度チャンスがもらえます。追加スコアをゲットするのに最適です。");
        language.Add(Text.IAPKidsTittle, "キッズモードをオンにしますか？");
        language.Add(Text.IAPKidsDescription, "キッズモードではゴールがより広く、再トライのチャンスもより多く、ゲームがより簡単です。子どもの気晴らしに最適です。");
        language.Add(Text.Yes, "はい");
        language.Add(Text.No, "いいえ");
        language.Add(Text.More, "他の");
        language.Add(Text.ClassicType, "クラシック");
        language.Add(Text.SudenDeathType, "スキルショット");
        language.Add(Text.TimeAttackType, "タイムアタック");
        language.Add(Text.PracticeType, "プラクティス");
        language.Add(Text.Next, "次");
        language.Add(Text.Tutorial22, "指で画面上に曲線を描いて、ボールをスピンさせます。 ターゲットをヒットしてエクストラポイントと追加タイムを獲得します。");
        language.Add(Text.Tutorial23, "%T秒間プレイ出来ます。 ターゲットをヒットしてエクストラタイムを獲得します。");
        language.Add(Text.Tutorial33, "%T秒間プレイ出来ます。 全てのターゲットをヒットして新たなターゲットを得ます。");
        language.Add(Text.IAPBabyTittle, "乳児向けモードをオンにしますか？");
        language.Add(Text.IAPBabyDescription, "乳児向けモードではゲームに負けることはありません！ これは幼児に最適な気晴らしになります！");
        language.Add(Text.IAPDeluxeTittle, "デラックスパックを購入しますか?");
        language.Add(Text.IAPDeluxeDescription, "これはすべてのゲーム機能をロック解除します");
        language.Add(Text.DeluxeMode, "デラックスパック");
        language.Add(Text.BabyMode, "乳児向けモード");
        language.Add(Text.TutorialHighSwipeLongGo, "大きくスワイプするほど、ボールが高く上がります。");

        language.Add(Text.Lesson1, "指でボールをフリックして、ゴールを決めます。");
        language.Add(Text.Lesson2, "長くスワイプするほど、ボールが高く上がります。高いターゲットを1つ破壊して前進しよう。");
        language.Add(Text.Lesson3, "短くスワイプするほど、ボールが低く上がります。低いターゲットを1つ破壊して前進しよう。");
        language.Add(Text.Lesson4, "指で画面上に曲線を描いて、ボールをスピンさせます。 ");
        language.Add(Text.Lesson5, "ターゲットをヒットして追加ボーナスを獲得します。");
        language.Add(Text.Lesson6, "%Lショットあります。 ");
        language.Add(Text.Lesson7, "外した場合、ボ―ルを１つ失います。 ");
        language.Add(Text.Lesson8, "全てのボールを失うとゲームが終了します。");

        language.Add(Text.Lesson51, "ターゲットをヒットして追加ボーナスを獲得します。");
        language.Add(Text.Lesson52, "ターゲットをヒットしてエクストラポイントと追加タイムを獲得します。");
        language.Add(Text.Lesson53, "全てのターゲットをヒットして新たなターゲットを得ます。");
        language.Add(Text.Lesson9, "%T秒間プレイ出来ます。 ");
    }
    /// <summary>
    /// Fills the Korean table under Language.KO. As with Japanese, upper-casing only affects
    /// embedded Latin letters.
    /// </summary>
    void AddKO()
    {
        Dictionary<Text, string> language = new Dictionary<Text, string>();
        data.Add(Language.KO, language);

        language.Add(Text.Points, "점수");
        language.Add(Text.Level, "레벨");
        language.Add(Text.Stage, "단계");
        language.Add(Text.HighScores, "최고 점수");
        language.Add(Text.MoreGames, "더 많은 게임");
        language.Add(Text.Play, "플레이");
        language.Add(Text.Menu, "메뉴");
        language.Add(Text.NewGame, "새 게임");
        language.Add(Text.Player, "플레이어");
        language.Add(Text.Options, "옵션");
        language.Add(Text.Sounds, "소리");
        language.Add(Text.Music, "음악");
        language.Add(Text.Language, "언어");
        language.Add(Text.Tutorial1, "골을 넣으려면, 손가락으로 공을 튀기세요. ");
        language.Add(Text.Tutorial2, "공에 스핀을 걸려면, 화면에 손가락으로 곡선을 그리세요. \n목표를 맞혀서 추가 보너스 점수를 얻으세요. ");
        language.Add(Text.Tutorial3, "%L회의 슈팅 기회가 있습니다. 놓치면 공 1개를 잃게 됩니다. 모든 공을 잃으면 게임이 끝납니다.");
        language.Add(Text.GameOver, "게임 종료");
        language.Add(Text.NewHighScore, "새로운 최고 점수");
        language.Add(Text.Skip, "건너뛰기");
        language.Add(Text.MoreFreeGames, "더 많은 게임");
        language.Add(Text.YourName, "이름 입력");
        language.Add(Text.YourScore, "내 점수");
        language.Add(Text.YourHighScore, "내 최고 점수");
        language.Add(Text.TapToChange, "탭: 변경하기");
        language.Add(Text.Computer, "Komputer");
        language.Add(Text.Pause, "일시 정지");
        language.Add(Text.Resume, "계속");
        language.Add(Text.Tutorial, "사용방법");
        language.Add(Text.Restart, "Restart");
        language.Add(Text.FunMode, "재미있는 모드");
        language.Add(Text.KidsMode, "어린이 모드 ");
        language.Add(Text.NormalMode, "보통 ");
        language.Add(Text.IAPFunTittle, "펀 모드를 켜시겠습니까?");
        language.Add(Text.IAPFunDescription, "펀 모드에서는 게임이 끝났을 때 기회를 한 번 더 얻을 수 있습니다. 추가 점수를 얻기에 좋습니다.");
        language.Add(Text.IAPKidsTittle, "키즈 모드를 켜시겠습니까?");
        language.Add(Text.IAPKidsDescription, "키즈 모드에서는 골문이 보다 넓고 추가 생명을 얻을 수 있으며 게임이 더 쉽습니다. 어린이의 오락으로 좋습니다.");
        language.Add(Text.Yes, "예!");
        language.Add(Text.No, "아니요");
        language.Add(Text.More, "추가");
        language.Add(Text.ClassicType, "클래식");
        language.Add(Text.SudenDeathType, "스킬 샷");
        language.Add(Text.TimeAttackType, "시간 제한");
        language.Add(Text.PracticeType, "연습");
        language.Add(Text.Next, "다음");
        language.Add(Text.Tutorial22, "공에 스핀을 걸려면, 화면에 손가락으로 곡선을 그리세요. 목표를 맞혀서 추가 점수와 추가 시간을 얻으세요. ");
        language.Add(Text.Tutorial23, "%T초 동안 플레이할 수 있습니다. 목표를 맞혀서 추가 시간을 얻으세요. ");
        language.Add(Text.Tutorial33, "%T초 동안 플레이할 수 있습니다. 모든 목표를 맞혀서 새로운 목표를 얻으세요");
        language.Add(Text.IAPBabyTittle, "아기 모드로 설정하시겠습니까?");
        language.Add(Text.IAPBabyDescription, "아기 모드에서는 게임에 절대 패하지 않습니다! 이것은 갓난아이를 위해 완벽한 오락입니다!");
        language.Add(Text.IAPDeluxeTittle, "디럭스 팩을 구매하시겠습니까?");
        language.Add(Text.IAPDeluxeDescription, "게임 내 특전이 모두 제공됩니다!");
        language.Add(Text.DeluxeMode, "디럭스 팩");
        language.Add(Text.BabyMode, "아기 모드");
        language.Add(Text.TutorialHighSwipeLongGo, "더 길게 스와이핑할수록 공이 더 높이 올라갑니다.");

        language.Add(Text.Lesson1, "골을 넣으려면, 손가락으로 공을 튀기세요. ");
        language.Add(Text.Lesson2, "길게 스와이핑하면 공이 높이 날아갑니다. 높이 있는 목표물을 파괴하여 진행하세요. ");
        language.Add(Text.Lesson3, "짧게 스와이핑하면 공이 낮게 날아갑니다. 낮게 있는 목표물을 파괴하여 진행하세요.");
        language.Add(Text.Lesson4, "공에 스핀을 걸려면, 화면에 손가락으로 곡선을 그리세요. ");
        language.Add(Text.Lesson5, "목표를 맞혀서 추가 보너스 점수를 얻으세요. ");
        language.Add(Text.Lesson6, "%L회의 슛 기회가 있습니다. ");
        language.Add(Text.Lesson7, "골을 넣지 못하면, 1개의 공을 잃게 됩니다. ");
        language.Add(Text.Lesson8, "모든 공을 잃게 되면 게임이 종료됩니다. ");

        language.Add(Text.Lesson51, "목표를 맞혀서 추가 보너스 점수를 얻으세요. ");
        language.Add(Text.Lesson52, "목표를 맞혀서 추가 점수와 추가 시간을 얻으세요. ");
        language.Add(Text.Lesson53, "모든 목표를 맞혀서 새로운 목표를 얻으세요");
        language.Add(Text.Lesson9, "%T초 동안 플레이할 수 있습니다. ");
    }
    /// <summary>
    /// Fills the Dutch table under Language.NL.
    /// </summary>
    void AddNL()
    {
        Dictionary<Text, string> language = new Dictionary<Text, string>();
        data.Add(Language.NL, language);

        language.Add(Text.Points, "PUNTEN");
        language.Add(Text.Level, "NIVEAU");
        language.Add(Text.Stage, "FASE");
        language.Add(Text.HighScores, "TOPSCORES");
        language.Add(Text.MoreGames, "MEER SPELLETJES");
        language.Add(Text.Play, "SPELEN");
        language.Add(Text.Menu, "MENU");
        language.Add(Text.NewGame, "NIEUW SPEL");
        language.Add(Text.Player, "SPELER");
        language.Add(Text.Options, "OPTIES");
        language.Add(Text.Sounds, "GELUIDEN");
        language.Add(Text.Music, "MUZIEK");
        language.Add(Text.Language, "TAAL");
        language.Add(Text.Tutorial1, "OM EEN GOAL TE SCOREN, GEEF DE BAL EEN SCHOT MET JE VINGER.");
        language.Add(Text.Tutorial2, "OM DE BAL TE LOBBEN, TEKEN EEN BOOG MET JE VINGER OP HET SCHERM. \nRAAK DE DOELWITTEN OM BIJKOMENDE BONUSPUNTEN TE SCOREN.");
        language.Add(Text.Tutorial3, "JE HEBT %L KANSEN. ALS JE MIST VERLIES JE 1 BAL. ALS JE ALLE BALLEN VERLIEST BEËINDIGT JE HET SPEL.");
        language.Add(Text.GameOver, "GAME OVER");
        language.Add(Text.NewHighScore, "NIEUWE TOPSCORE");
        language.Add(Text.Skip, "OVERSLAAN");
        language.Add(Text.MoreFreeGames, "MEER SPELLETJES");
        language.Add(Text.YourName, "JOUW NAAM");
        language.Add(Text.YourScore, "JOUW SCORE");
        language.Add(Text.YourHighScore, "JOUW TOPSCORE");
        language.Add(Text.TapToChange, "TIK OM TE WIJZIGEN");
        language.Add(Text.Computer, "KOMPUTER");
        language.Add(Text.Pause, "PAUZE");
        language.Add(Text.Resume, "VERDER");
        language.Add(Text.Tutorial, "INSTRUCTIES");
        language.Add(Text.Restart, "RESTART");
        language.Add(Text.FunMode, "PLEZIER");
        // Some values keep a trailing space. GetString does not trim, so the space is part of the
        // displayed text.
        language.Add(Text.KidsMode, "KINDEREN ");
        language.Add(Text.NormalMode, "NORMAAL ");
        language.Add(Text.IAPFunTittle, "Wilt u de Fun Mode inschakelen?");
        language.Add(Text.IAPFunDescription, "In de Fun Mode krijgt u een extra kans aan het einde van het spel. Perfect om die extra score te behalen.");
        language.Add(Text.IAPKidsTittle, "Wilt u de Kids Mode inschakelen?");
        language.Add(Text.IAPKidsDescription, "In de Kids Mode, is de Goal breder, heeft u extra levens en is het spel eenvoudiger. De perfecte afleiding voor uw kinderen.");
        language.Add(Text.Yes, "JA!");
        language.Add(Text.No, "NEE");
        language.Add(Text.More, "MEER");
        language.Add(Text.ClassicType, "KLASSIEK");
        language.Add(Text.SudenDeathType, "SKILL-SHOT");
        language.Add(Text.TimeAttackType, "TIJD-AANVAL");
        language.Add(Text.PracticeType, "BEOEFENING");
        language.Add(Text.Next, "NEXT");
        language.Add(Text.Tutorial22, "OM DE BAL TE LOBBEN, TEKEN EEN BOOG MET JE VINGER OP HET SCHERM. RAAK DE DOELWITTEN OM BIJKOMENDE PUNTEN EN TIJD TE SCOREN.");
        language.Add(Text.Tutorial23, "JE HEBT %T SECONDEN OM TE SPELEN. KRIJG EXTRA TIJD DOOR HET DOELWIT TE RAKEN.");
        language.Add(Text.Tutorial33, "JE HEBT %T SECONDEN OM TE SPELEN. RAAK ALLE DOELWITTEN OM ER NIEUWE TE KRIJGEN");
        language.Add(Text.IAPBabyTittle, "Wil je het speltype Baby activeren?");
        language.Add(Text.IAPBabyDescription, "In het speltype Baby kun je nooit verliezen! Dit is het perfecte tijdverdrijf voor je peuter!");
        language.Add(Text.IAPDeluxeTittle, "Wil je het Deluxe-pakket kopen?");
        language.Add(Text.IAPDeluxeDescription, "Daarmee ontgrendel je alle gamefuncties!");
        language.Add(Text.DeluxeMode, "DELUXE-PAKKET");
        language.Add(Text.BabyMode, "BABY");
        language.Add(Text.TutorialHighSwipeLongGo, "Hoe langer je veeg is, des te hoger zal de bal gaan.");

        language.Add(Text.Lesson1, "OM EEN GOAL TE SCOREN, GEEF DE BAL EEN SCHOT MET JE VINGER.");
        language.Add(Text.Lesson2, "HOE LANGER JE VEEG IS, HOE HOGER DE BAL ZAL GAAN. VERNIETIG EEN HOOG DOEL OM DOOR TE GAAN.");
        language.Add(Text.Lesson3, "HOE KORTER JE VEEG IS, HOE LAGER DE BAL ZAL GAAN. VERNIETIG EEN LAAG DOEL OM DOOR TE GAAN.");
        language.Add(Text.Lesson4, "OM DE BAL TE LOBBEN, TEKEN EEN BOOG MET JE VINGER OP HET SCHERM.");
        language.Add(Text.Lesson5, "RAAK DE DOELWITTEN OM BIJKOMENDE BONUSPUNTEN TE SCOREN.");
        language.Add(Text.Lesson6, "JE HEBT %L SCHOTEN.");
        language.Add(Text.Lesson7, "ALS JE MIST, VERLIES JE 1 BAL.");
        language.Add(Text.Lesson8, "HET SPEL EINDIGT ZICH WANNEER JE ALLE BALLEN VERLOREN HEBT.");

        language.Add(Text.Lesson51, "RAAK DE DOELWITTEN OM BIJKOMENDE BONUSPUNTEN TE SCOREN.");
        language.Add(Text.Lesson52, "RAAK DE DOELWITTEN OM BIJKOMENDE PUNTEN EN TIJD TE SCOREN.");
        language.Add(Text.Lesson53, "RAAK ALLE DOELWITTEN OM ER NIEUWE TE KRIJGEN.");
        language.Add(Text.Lesson9, "JE HEBT %T SECONDEN OM TE SPELEN.");
    }
    /// <summary>
    /// Fills the Portuguese table under Language.PT.
    /// </summary>
    void AddPT()
    {
        Dictionary<Text, string> language = new Dictionary<Text, string>();
        data.Add(Language.PT, language);

        language.Add(Text.Points, "PONTOS");
        language.Add(Text.Level, "NÍVEL");
        language.Add(Text.Stage, "FASE");
        language.Add(Text.HighScores, "PONTUAÇÕES ALTAS");
        language.Add(Text.MoreGames, "MAIS JOGOS");
        language.Add(Text.Play, "JOGAR");
        language.Add(Text.Menu, "MENU");
        language.Add(Text.NewGame, "NOVO JOGO");
        language.Add(Text.Player, "JOGADOR");
        language.Add(Text.Options, "OPÇÕES");
        language.Add(Text.Sounds, "SONS");
        language.Add(Text.Music, "MÚSICA");
        language.Add(Text.Language, "IDIOMA");
        language.Add(Text.Tutorial1, "PARA MARCAR UM GOL, TOQUE A BOLA COM O DEDO. ");
        language.Add(Text.Tutorial2, "PARA GIRAR A BOLA, DESENHE UMA CURVA NA TELA COM O DEDO. \nACERTE OS ALVOS PARA MARCAR PONTOS BÔNUS ADICIONAIS. ");
        language.Add(Text.Tutorial3, "VOCÊ TEM %L TIROS. SE VOCÊ ERRAR, VOCÊ PERDE 1 BOLA. QUANDO VOCÊ PERDER TODAS AS BOLAS, VOCÊ TERMINA O JOGO.");
        language.Add(Text.GameOver, "FIM DE JOGO");
        language.Add(Text.NewHighScore, "NOVA PONTUAÇÃO ALTA");
        language.Add(Text.Skip, "PULAR");
        language.Add(Text.MoreFreeGames, "MAIS JOGOS GRATIS");
        language.Add(Text.YourName, "SEU NOME");
        language.Add(Text.YourScore, "SUAS PONTUAÇÕES");
        language.Add(Text.YourHighScore, "SEUS RECORDES");
        language.Add(Text.TapToChange, "TOQUE PARA TROCAR");
        language.Add(Text.Computer, "KOMPUTER");
        language.Add(Text.Pause, "PAUSA");
        language.Add(Text.Resume, "RETORNAR");
        language.Add(Text.Tutorial, "INSTRUÇÕES");
        language.Add(Text.Restart, "RESTART");
        language.Add(Text.FunMode, "MODO DIVERTIDO");
        language.Add(Text.KidsMode, "MODO INFANTIL");
        language.Add(Text.NormalMode, "NORMAL");
        language.Add(Text.IAPFunTittle, "Gostaria ativar o Modo Diversão? ");
        language.Add(Text.IAPFunDescription, "No Modo Diversão, você tem outra chance quando Termina o Jogo. Perfeito para conseguir aquela pontuação extra.");
        language.Add(Text.IAPKidsTittle, "Gostaria de ativar o Modo Crianças?");
        language.Add(Text.IAPKidsDescription, "No Modo Crianças, o Gol é mais largo, você consegue vidas extras e o jogo é mais fácil. Distração perfeita para suas crianças.");
        language.Add(Text.Yes, "SIM!");
        language.Add(Text.No, "NÃO");
        language.Add(Text.More, "MAIS");
        language.Add(Text.ClassicType, "CLÁSSICO");
        language.Add(Text.SudenDeathType, "CHUTE COM HABILIDADE");
        language.Add(Text.TimeAttackType, "ATAQUE CRONOMETRADO");
        language.Add(Text.PracticeType, "TREINO");
        language.Add(Text.Next, "PRÓXIMO");
        language.Add(Text.Tutorial22, "PARA GIRAR A BOLA, DESENHE UMA CURVA NA TELA COM O DEDO. ACERTE OS ALVOS PARA MARCAR PONTOS EXTRAS & TEMPO ADICIONAL. ");
        language.Add(Text.Tutorial23, "VOCÊ TEM %T SEGUNDOS PARA JOGAR. GANHE TEMPO EXTRA ACERTANDO O ALVO. ");
        language.Add(Text.Tutorial33, "VOCÊ TEM %T SEGUNDOS PARA JOGAR. ACERTE TODOS OS ALVOS PARA GANHAR NOVOS");
        language.Add(Text.IAPBabyTittle, "Quer ligar o Modo Bebê?");
        language.Add(Text.IAPBabyDescription, "No Modo Bebê, você nunca perde o jogo! Esta é uma distração perfeita para o seu filhinho!");
        language.Add(Text.IAPDeluxeTittle, "Quer comprar o Pacote Deluxe?");
        language.Add(Text.IAPDeluxeDescription, "Isto destrava todos os recursos do jogo!");
        language.Add(Text.DeluxeMode, "PACOTE DELUXE");
        language.Add(Text.BabyMode, "MODO BEBÊ");
        language.Add(Text.TutorialHighSwipeLongGo, "Quando maior for o movimento com o dedo, mais alto a bola irá.");

        language.Add(Text.Lesson1, "PARA MARCAR UM GOL, TOQUE A BOLA COM O DEDO. ");
        language.Add(Text.Lesson2, "QUANTO MAIS LONGO FOR O DESLIZAR, MAIS ALTO A BOLA VAI. DESTRUA UM ALVO ALTO PARA AVANÇAR.");
        language.Add(Text.Lesson3, "QUANTO MAIS CURTO FOR O DESLIZAR, MAIS BAIXO A BOLA VAI. DESTRUA UM ALVO BAIXO PARA AVANÇAR.");
        language.Add(Text.Lesson4, "PARA GIRAR A BOLA, DESENHE UMA CURVA NA TELA COM O DEDO. ");
        language.Add(Text.Lesson5, "ACERTE OS ALVOS PARA MARCAR PONTOS BÔNUS ADICIONAIS. ");
        language.Add(Text.Lesson6, "VOCÊ TEM %L CHUTES. ");
        language.Add(Text.Lesson7, "SE ERRAR, VOCÊ PERDE UMA BOLA. ");
        language.Add(Text.Lesson8, "QUANDO PERDE TODAS AS BOLAS, VOCÊ ENCERRA O JOGO. ");

        language.Add(Text.Lesson51, "ACERTE OS ALVOS PARA MARCAR PONTOS BÔNUS ADICIONAIS. ");
        language.Add(Text.Lesson52, "ACERTE OS ALVOS PARA MARCAR PONTOS EXTRAS & TEMPO ADICIONAL. ");
        language.Add(Text.Lesson53, "ACERTE TODOS OS ALVOS PARA GANHAR NOVOS");
        language.Add(Text.Lesson9, "VOCÊ TEM %T SEGUNDOS PARA JOGAR. ");
    }
    /// <summary>
    /// Fills the Russian table under Language.RU. ToUpper maps Cyrillic lowercase to uppercase, so
    /// mixed-case entries here are capitalised when fetched through GetString.
    /// </summary>
    void AddRU()
    {
        Dictionary<Text, string> language = new Dictionary<Text, string>();
        data.Add(Language.RU, language);

        language.Add(Text.Points, "ОЧКИ");
        language.Add(Text.Level, "УРОВЕНЬ");
        language.Add(Text.Stage, "ЭТАП");
        language.Add(Text.HighScores, "РЕКОРДЫ");
        language.Add(Text.MoreGames, "ДРУГИЕ ИГРЫ");
        language.Add(Text.Play, "ИГРАТЬ");
        language.Add(Text.Menu, "МЕНЮ");
        language.Add(Text.NewGame, "НОВАЯ ИГРА");
        language.Add(Text.Player, "ИГРОК");
        language.Add(Text.Options, "ПАРАМЕТРЫ");
        language.Add(Text.Sounds, "ЗВУКИ");
        language.Add(Text.Music, "МУЗЫКА");
        language.Add(Text.Language, "ЯЗЫК");
        language.Add(Text.Tutorial1, "ЧТОБЫ ЗАБИТЬ ГОЛ, СЛЕГКА УДАРЬТЕ ПАЛЬЦЕМ ПО МЯЧУ. ");
        language.Add(Text.Tutorial2, "ЧТОБЫ ЗАКРУТИТЬ МЯЧ, НАРИСУЙТЕ ПАЛЬЦЕМ ДУГУ НА ЭКРАНЕ. \nПОПАДАЙТЕ В ЦЕЛИ, ЧТОБЫ НАБРАТЬ ДОПОЛНИТЕЛЬНЫЕ БОНУСНЫЕ ОЧКИ. ");
        language.Add(Text.Tutorial3, "У ВАС %L УДАРОВ. В СЛУЧАЕ ПРОМАХА ВЫ ТЕРЯЕТЕ 1 МЯЧ. ЕСЛИ ВЫ ПОТЕРЯЕТЕ ВСЕ МЯЧИ, ИГРА ЗАКОНЧИТСЯ.");
        language.Add(Text.GameOver, "ИГРА ОКОНЧЕНА");
        language.Add(Text.NewHighScore, "НОВЫЙ РЕКОРД");
        language.Add(Text.Skip, "УДАЧИ! ");
        language.Add(Text.MoreFreeGames, "БОЛЬШЕ БЕСПЛАТНЫХ ИГР");
        language.Add(Text.YourName, "ВАШЕ ИМЯ");
        language.Add(Text.YourScore, "ВАШ СЧЕТ");
        language.Add(Text.YourHighScore, "ВАШ ВЫСШИЙ СЧЕТ");
        language.Add(Text.TapToChange, "КОСНИТЕСЬ ЭКРАНА, ЧТОБЫ ИЗМЕНИТЬ");
        language.Add(Text.Computer, "KOMPUTER");
        language.Add(Text.Pause, "ПАУЗА");
        language.Add(Text.Resume, "ВОЗОБНОВИТЬ ИГРУ");
        language.Add(Text.Tutorial, "ИНСТРУКЦИИ");
        language.Add(Text.Restart, "RESTART");
        language.Add(Text.FunMode, "РАЗВЛЕЧЕНИЯ");
        language.Add(Text.KidsMode, "ДЛЯ ДЕТЕЙ");
        language.Add(Text.NormalMode, "НОРМАЛЬНЫЙ");
        language.Add(Text.IAPFunTittle, "Вы хотели бы включить Веселый режим?");
        language.Add(Text.IAPFunDescription, "В Веселом режиме вы получите еще \u200B\u200Bодин шанс, когда игра окончена. Прекрасный способ получить дополнительные очки.");
        language.Add(Text.IAPKidsTittle, "Вы хотели бы включить Детский режим?");
        language.Add(Text.IAPKidsDescription, "В Детском режиме цель шире, вы получите дополнительные жизни, а сама игра проще. Идеальное развлечение для ваших детей.");
        language.Add(Text.Yes, "ДА!");
        language.Add(Text.No, "НЕТ");
        language.Add(Text.More, "БОЛЬШЕ");
        language.Add(Text.ClassicType, "КЛАССИКА");
        language.Add(Text.SudenDeathType, "ФИНТОВОЙ УДАР");
        language.Add(Text.TimeAttackType, "НА ВРЕМЯ");
        language.Add(Text.PracticeType, "ТРЕНИРОВКА");
        language.Add(Text.Next, "Вперед");
        language.Add(Text.Tutorial22, "ЧТОБЫ ЗАКРУТИТЬ МЯЧ, НАРИСУЙТЕ ПАЛЬЦЕМ ДУГУ НА ЭКРАНЕ. ПОРАЖАЙТЕ ЦЕЛИ, ЧТОБЫ НАБРАТЬ ЭКСТРА-ОЧКИ И ДОПОЛНИТЕЛЬНОЕ ВРЕМЯ. ");
        language.Add(Text.Tutorial23, "У ВАС ЕСТЬ %T СЕКУНД НА ИГРУ. ПОЛУЧАЙТЕ ДОПОЛНИТЕЛЬНОЕ ВРЕМЯ ПОПАДАНИЕМ В ЦЕЛЬ. ");
        language.Add(Text.Tutorial33, "У ВАС ЕСТЬ %T СЕКУНД НА ИГРУ. ПОРАЗИТЕ ВСЕ ЦЕЛИ, ЧТОБЫ ПОЛУЧИТЬ НОВЫЕ. ");
        // Mixes Cyrillic and Latin text in one string. Both are upper-cased by GetString.
        language.Add(Text.IAPBabyTittle, "Хотели бы вы, чтобы включить Baby Mode?");
        language.Add(Text.IAPBabyDescription, "In Baby Mode вы никогда не проиграете! Это идеальный отвлекаться для Вашего малыша!");
        language.Add(Text.IAPDeluxeTittle, "Вы хотите купить DELUXE PACK?");
        language.Add(Text.IAPDeluxeDescription, "Это разблокирует все игровые возможности!");
        language.Add(Text.DeluxeMode, "DELUXE MODE");
        language.Add(Text.BabyMode, "BABY MODE");
        language.Add(Text.TutorialHighSwipeLongGo, "Чем дольше вы будете проводить пальцем, тем выше полетит мяч.");

        language.Add(Text.Lesson1, "ЧТОБЫ ЗАБИТЬ ГОЛ, СЛЕГКА УДАРЬТЕ ПАЛЬЦЕМ ПО МЯЧУ. ");
        language.Add(Text.Lesson2, "ЧЕМ ДЛИННЕЕ РАЗМАХ ВАШЕГО ПАЛЬЦА, ТЕМ ВЫШЕ ПОЛЕТИТ МЯЧ. ПОРАЗИТЕ ОДНУ ВЫСОКУЮ ЦЕЛЬ ДЛЯ ПРОДВИЖЕНИЯ.");
        language.Add(Text.Lesson3, "ЧЕМ КОРОЧЕ РАЗМАХ ВАШЕГО ПАЛЬЦА, ТЕМ НИЖЕ ПОЛЕТИТ МЯЧ. ПОРАЗИТЕ ОДНУ НИЗКУЮ ЦЕЛЬ ДЛЯ ПРОДВИЖЕНИЯ.");
        language.Add(Text.Lesson4, "ЧТОБЫ ЗАКРУТИТЬ МЯЧ, НАРИСУЙТЕ ПАЛЬЦЕМ ДУГУ НА ЭКРАНЕ. ");
        language.Add(Text.Lesson5, "ПОПАДАЙТЕ В ЦЕЛИ, ЧТОБЫ НАБРАТЬ ДОПОЛНИТЕЛЬНЫЕ БОНУСНЫЕ ОЧКИ. ");
        language.Add(Text.Lesson6, "У ВАС ЕСТЬ %L БРОСКОВ. ");
        language.Add(Text.Lesson7, "ЕСЛИ ВЫ ПРОМАХНЕТЕСЬ, ТО ПОТЕРЯЕТЕ 1 МЯЧ. ");
        language.Add(Text.Lesson8, "КОГДА ВСЕ МЯЧИ ПОТЕРЯНЫ, ИГРА ЗАКАНЧИВАЕТСЯ. ");

        language.Add(Text.Lesson51, "ПОПАДАЙТЕ В ЦЕЛИ, ЧТОБЫ НАБРАТЬ ДОПОЛНИТЕЛЬНЫЕ БОНУСНЫЕ ОЧКИ. ");
        language.Add(Text.Lesson52, "ПОРАЖАЙТЕ ЦЕЛИ, ЧТОБЫ НАБРАТЬ ЭКСТРА-ОЧКИ И ДОПОЛНИТЕЛЬНОЕ ВРЕМЯ. ");
        language.Add(Text.Lesson53, "ПОРАЗИТЕ ВСЕ ЦЕЛИ, ЧТОБЫ ПОЛУЧИТЬ НОВЫЕ. ");
        language.Add(Text.Lesson9, "У ВАС ЕСТЬ %T СЕКУНД НА ИГРУ. ");
    }
    /// <summary>
    /// Fills the Chinese table under Language.ZH, the last of the twelve Add methods Start calls.
    /// </summary>
    void AddZH()
    {
        Dictionary<Text, string> language = new Dictionary<Text, string>();
        data.Add(Language.ZH, language);

        language.Add(Text.Points, "得分");
        language.Add(Text.Level, "级别");
        language.Add(Text.Stage, "级");
        language.Add(Text.HighScores, "高分");
        language.Add(Text.MoreGames, "更多游戏");
        language.Add(Text.Play, "开始");
        language.Add(Text.Menu, "菜单");
        language.Add(Text.NewGame, "新游戏");
        language.Add(Text.Player, "玩家"); 
        language.Add(Text.Options, "选项");
        language.Add(Text.Sounds, "声音");
        language.Add(Text.Music, "音乐");
        language.Add(Text.Language, "语言");
        language.Add(Text.Tutorial1, "要进球，就用手指轻触一下球。");
        language.Add(Text.Tutorial2, "要发转球，就用手指在屏幕上划一条曲线。\n射门成功，以取得额外加分。");
        // %L is embedded between Chinese characters without spaces, for example becoming
        // "你有5次点球机会" in the default mode.
        language.Add(Text.Tutorial3, "你有%L次点球机会。如果没进球，你会失1球。当失去所有球时，游戏结束。");
        language.Add(Text.GameOver, "游戏结束");
        language.Add(Text.NewHighScore, "新的高分");
        language.Add(Text.Skip, "祝你好运！");
        language.Add(Text.MoreFreeGames, "更多免费游戏");
        language.Add(Text.YourName, "你的名字");
        language.Add(Text.YourScore, "你的分数");
        language.Add(Text.YourHighScore, "你的高分");
        language.Add(Text.TapToChange, "点击以更改");
        language.Add(Text.Computer, "Komputer");
        language.Add(Text.Pause, "暂停");
        language.Add(Text.Resume, "继续");
        language.Add(Text.Tutorial, "说明");
        language.Add(Text.Restart, "Restart");
        language.Add(Text.FunMode, "趣味模式");
        language.Add(Text.KidsMode, "幼儿模式 ");
        language.Add(Text.NormalMode, "普通 ");
        language.Add(Text.IAPFunTittle, "想要打开娱乐模式吗?");
        language.Add(Text.IAPFunDescription, "在娱乐模式下，当游戏结束后可重玩以获取额外得分。");
        language.Add(Text.IAPKidsTittle, "想要打开儿童模式吗?");
        language.Add(Text.IAPKidsDescription, "儿童模式的球门更宽，有额外的生命，游戏更简单。非常适合打发孩子们。");
        language.Add(Text.Yes, "想！");
        language.Add(Text.No, "不想");
        language.Add(Text.More, "更多");
        language.Add(Text.ClassicType, "经典");
        language.Add(Text.SudenDeathType, "技巧射门");
        language.Add(Text.TimeAttackType, "时间挑战");
        language.Add(Text.PracticeType, "练习");
        language.Add(Text.Next, "NEXT");
        language.Add(Text.Tutorial22, "要发转球，就用手指在屏幕上划一条曲线。射门成功可获得加分和加时。");
        language.Add(Text.Tutorial23, "你有%T秒游戏时间。射门成功，获得加时。");
        language.Add(Text.Tutorial33, "你有%T秒游戏时间。射门成功，赢得新比赛");
        language.Add(Text.IAPBabyTittle, "您想打开婴儿模式吗？");
        language.Add(Text.IAPBabyDescription, "在婴儿模式中，您永远不会输！ 这无疑是吸引宝宝注意力的绝佳方式！");
        language.Add(Text.IAPDeluxeTittle, "您想购买合集豪华版吗？");
        language.Add(Text.IAPDeluxeDescription, "这可解锁所有游戏功能！");
        language.Add(Text.DeluxeMode, "游戏合集豪华版");
        language.Add(Text.BabyMode, "婴儿模式");
        language.Add(Text.TutorialHighSwipeLongGo, "你的滑动越久,球就飞得越高。");

        language.Add(Text.Lesson1, "要进球，就用手指轻触一下球。");
        language.Add(Text.Lesson2, "滑动时间越长，球跳得越高。向一个高目标冲刺以前进。");
        language.Add(Text.Lesson3, "滑动时间越短，球跳得越低。向一个低目标冲刺以前进。");
        language.Add(Text.Lesson4, "要发转球，就用手指在屏幕上划一条曲线。");
        language.Add(Text.Lesson5, "射门成功，以取得额外加分。");
        language.Add(Text.Lesson6, "你有%L次发球机会。");
        language.Add(Text.Lesson7, "每错过一次，就输掉1球。");
        language.Add(Text.Lesson8, "当你输掉所有球时，比赛结束。");

        language.Add(Text.Lesson51, "射门成功，以取得额外加分。");
        language.Add(Text.Lesson52, "射门成功可获得加分和加时。");
        language.Add(Text.Lesson53, "射门成功，赢得新比赛");
        language.Add(Text.Lesson9, "你有%T秒游戏时间。");
    }

    /// <summary>
    /// Translates a Text key for the current language. It reads GameController.instance.language on
    /// every call, so the result follows the latest switch without any cache. It then fills the
    /// placeholders and upper-cases.
    /// </summary>
    public string GetString(Text text)
    {
        // Two lookups in a row. The first throws KeyNotFoundException if the current language was
        // never added, and the second throws if that language's table lacks the key. Both assume
        // Start has already built the table.
        string word = data[GameController.instance.language][text];
        // Game mode only decides the numbers substituted. Which sentence is shown is decided by
        // the caller or by the CustomText overload's game-type switches.
        switch(ModeController.instance.gameMode)
        {
        // Endless mode shows the limits as a product: "%T" becomes "2 x 60" and "%L" becomes "2 x
        // 5". After ToUpper these display as "2 X 60" and "2 X 5".
        case GameMode.Endless:
            word = word.Replace("%T", "2 x 60");
            word = word.Replace("%L", "2 x 5");
            break;
        // Kids mode gets larger limits: 120 seconds and 7 shots.
        case GameMode.Kids:
            word = word.Replace("%T", "120");
            word = word.Replace("%L", "7");
            break;
        // Every other mode shares the base limits of 60 seconds and 5 shots. Strings without
        // placeholders pass through Replace unchanged.
        default:
            word = word.Replace("%T", "60");
            word = word.Replace("%L", "5");
            break;
        }
        // Upper-cases the whole result using the current culture. Mixed-case entries such as the
        // IAP titles and descriptions therefore come out fully capitalised. Callers that read the
        // table directly instead of using this method get the stored casing.
        return word.ToUpper();
    }

    /// <summary>
    /// Produces strings that are not simple table entries. Some are fixed English text, some come
    /// from other singletons (HighScores, UI, LevelDefinitions, ModeController), and some are
    /// translated pieces chosen by game type. Every listed case returns directly, so no case falls
    /// through to another.
    /// </summary>
    public string GetString(CustomText text)
    {

        // Each case returns its own value. Only a CustomText value not handled below reaches the
        // fallback string at the end.
        switch (text)
        {
            // Returned as literal English, so it stays the same whatever language is selected.
            case CustomText.WorldRank: return "WORLD RANK";
            // Delegates to HighScores. The result is not passed through the table, the placeholder
            // replacement or ToUpper.
            case CustomText.WorldRankValue: return HighScores.instance.WorlsRankText();
            case CustomText.NamesTexts: return HighScores.instance.GetNamesString();
            // Reads the current text of the PlayerName sprite, so it reflects any edit made there
            // since the last call.
            case CustomText.PlayersName: return PlayerName.Text;
            // Converts the UI's current points value to text with its default ToString formatting.
            case CustomText.PointsValue: return UI.instance.PointsValue.ToString();
            case CustomText.ScoresTexts: return HighScores.instance.GetPointsString();
            // Looks up the best score for the name currently shown in PlayerName, so changing the
            // name changes which score is reported.
            case CustomText.YourHighScoreValue: return HighScores.instance.GetMyBestHighScore(PlayerName.Text);

            // Reads the table directly instead of calling GetString, so the word keeps its stored
            // casing and gets no placeholder replacement. The number is (currentStage + 1) / 5 + 1
            // in integer division. Stages 0 to 3 give level 1, stage 4 gives 5 / 5 + 1 = 2, stages
            // 4 to 8 give 2, and stage 9 gives 10 / 5 + 1 = 3.
            case CustomText.LevelPlusNumber: return data[GameController.instance.language][Text.Level] + " " + ((LevelDefinitions.instance.currentStage + 1) / 5 + 1);

            // Fixed English label, not translated.
            case CustomText.GameCenter: return "GAME CENTER";
            // Fixed English label, not translated.
            case CustomText.Restore: return "RESTORE";
            // Names the game type whose high scores are being shown, using HighScores.currentType
            // rather than the type currently being played.
            case CustomText.HighScoresSelected:
                {
                    // Each branch goes through GetString(Text), so the label is translated and
                    // upper-cased.
                    switch (HighScores.instance.currentType)
                    {
                        case GameType.Classic: return GetString(Text.ClassicType);
                        case GameType.TimeAttack: return GetString(Text.TimeAttackType);
                        case GameType.SudenDeath: return GetString(Text.SudenDeathType);
                        // Any other GameType value gets the literal "No mode", which is not
                        // translated.
                        default: return "No mode";
                    }
                }
            // The first tutorial line is the same for all three handled game types.
            case CustomText.Tutorial1:
                {
                    switch (ModeController.instance.gameType)
                    {
                        case GameType.Classic: return GetString(Text.Tutorial1);
                        case GameType.TimeAttack: return GetString(Text.Tutorial1);
                        case GameType.SudenDeath: return GetString(Text.Tutorial1);
                        // Returns a single dot for any other game type.
                        default: return ".";
                    }
                }
            // Classic explains spin plus bonus points (Tutorial2). Time attack and the targets
            // type share Tutorial22, which also mentions extra time.
            case CustomText.Tutorial2:
                {
                    switch (ModeController.instance.gameType)
                    {
                        case GameType.Classic: return GetString(Text.Tutorial2);
                        case GameType.TimeAttack: return GetString(Text.Tutorial22);
                        case GameType.SudenDeath: return GetString(Text.Tutorial22);
                        // Fallback text for unhandled game types. It is returned as literal
                        // English.
                        default: return "Missing text for Tutorial1";
                    }
                }
            // Builds the third tutorial page from Lesson pieces. Each piece goes through
            // GetString, so each gets its placeholders filled and is upper-cased separately before
            // joining.
            case CustomText.Tutorial3:
                {
                    switch (ModeController.instance.gameType)
                    {
                        // Joins three lessons with single spaces. In English with the default mode
                        // this gives "YOU HAVE 5 SHOTS. IF YOU MISS, YOU LOSE 1 BALL. WHEN YOU
                        // LOSE ALL BALLS YOU END THE GAME." Pieces that already end in a space
                        // leave a double space at the join.
                        case GameType.Classic: return GetString(Text.Lesson6) + " " + GetString(Text.Lesson7) + " " + GetString(Text.Lesson8);
                        // Time attack shows only the time limit, for example "YOU HAVE 60 SECONDS
                        // TO PLAY." in the default mode or "YOU HAVE 120 SECONDS TO PLAY." in Kids
                        // mode.
                        case GameType.TimeAttack: return GetString(Text.Lesson9);
                        // The targets type prefixes the time-limit sentence with the sentence
                        // about extra points and time.
                        case GameType.SudenDeath: return GetString(Text.Lesson52) + " " + GetString(Text.Lesson9);
                        default: return "Missing text for Tutorial1";
                    }
                }
            // Picks the target-reward sentence for the current game type: bonus points for
            // classic, points and time for time attack, new targets for the targets type.
            case CustomText.TutorialAdditionalPoints:
                {
                    switch (ModeController.instance.gameType)
                    {
                        case GameType.Classic: return GetString(Text.Lesson51);
                        case GameType.TimeAttack: return GetString(Text.Lesson52);
                        case GameType.SudenDeath: return GetString(Text.Lesson53);
                        default: return "Missing text for Tutorial1";
                    }
                }
        }

        // Reached only for a CustomText value with no case above. It returns this marker text
        // instead of throwing, so such a value shows up on screen rather than failing.
        return "MissingCustomDefinitionForSomeText";
    }
}
