/*
 * Localizes a fixed set of exSpriteFont labels: a per-language init method fills LangDict with
 * numbered strings, and changeTranslation copies entry i into fonts[i]. Start picks the device's
 * system language. Update watches the public lang field and reloads the table and relabels
 * whenever lang no longer matches prevLang. changeLang sends twelve languages to their own tables
 * and every other language to the English one. Each table uses keys 0–14 and 17–18, leaving 15 and
 * 16 without text, so labels in those slots are blanked.
 */
using UnityEngine;
using System.Collections.Generic;
public class RTAStranslation : MonoBehaviour {

    /// <summary>
    /// Maps a label index to its text for the language currently loaded; each init method rebuilds
    /// it from scratch, so it never mixes two languages.
    /// </summary>
    Dictionary<int, string> LangDict;

    /// <summary>
    /// Names for the label slots. Members count up from 0, so thank_you is 14, your 15, star_5 16,
    /// rating_will_keep 17 and leave_a_review 18, matching the keys the init methods write; your
    /// and star_5 fall on the two keys every table skips.
    /// </summary>
    enum TextNum
    {
        do_you_like,
        i_like,
        there_is_problem,
        i_am_independent_developer,
        francais,
        english,
        espanol,
        portugues,
        italiano,
        deutsch,
        if_you_can_write,
        thxs_for,
        ok_understand,
        back,
        thank_you,
        your,
        star_5,
        rating_will_keep,
        leave_a_review
    }


    /// <summary>
    /// Target labels, indexed in the same order as the LangDict keys; null entries are left alone,
    /// and a slot with no key (15, 16, or 19 and above) gets an empty string.
    /// </summary>
    public exSpriteFont[] fonts;
    /// <summary>
    /// Last language applied; Update compares it with lang to notice a change made from outside.
    /// </summary>
    SystemLanguage prevLang;
    /// <summary>
    /// Public so the language can be switched while running; an unsupported value still loads
    /// English text but is kept as set.
    /// </summary>
    public SystemLanguage lang;
    /// <summary>
    /// LangDict must exist before changeLang, since every init method clears it and adds to it.
    /// Setting prevLang equal to lang here stops the first Update from loading the same table
    /// again.
    /// </summary>
    void Start () {
        LangDict = new Dictionary<int, string>();

        lang = Application.systemLanguage;
        prevLang = Application.systemLanguage;
        changeLang(lang);
        changeTranslation();
	}
    /// <summary>
    /// Walks every slot of fonts and writes the text for the matching key; with 20 labels and the
    /// English table, slots 0–14 and 17–18 get text while 15, 16 and 19 are cleared.
    /// </summary>
    void changeTranslation()
    {
        for (int i = 0; i != fonts.Length; i++)
        {
            if (fonts[i] != null)
            {
                // A missing key means no text, so the label is emptied instead of keeping the
                // previous language's string.
                if (LangDict.ContainsKey(i))
                {
                    fonts[i].text = LangDict[i];
                }
                else
                    fonts[i].text = string.Empty;
            }
        }
    }
    /// <summary>
    /// Loads the table for newLang and stores newLang in lang; only the twelve listed languages
    /// have their own tables.
    /// </summary>
    void changeLang(SystemLanguage newLang)
    {
        switch (newLang)
        {
            case SystemLanguage.English:
                lang = newLang;
                initENLang();
                break;
            case SystemLanguage.German:
                lang = newLang;
                initDELang();
                break;
            case SystemLanguage.Spanish:
                lang = newLang;
                initESLang();
                break;
            case SystemLanguage.Italian:
                lang = newLang;
                initITLang();
                break;
            case SystemLanguage.French:
                lang = newLang;
                initFRLang();
                break;
            case SystemLanguage.Portuguese:
                lang = newLang;
                initPTLang();
                break;
            case SystemLanguage.Swedish:
                lang = newLang;
                initSVLang();
                break;
            case SystemLanguage.Korean:
                lang = newLang;
                initKOLang();
                break;
            case SystemLanguage.Japanese:
                lang = newLang;
                initJALang();
                break;
            case SystemLanguage.Chinese:
                lang = newLang;
                initZHLang();
                break;
            case SystemLanguage.Russian:
                lang = newLang;
                initRULang();
                break;
            case SystemLanguage.Dutch:
                lang = newLang;
                initNLLang();
                break;
            // English is reused for any other language, but lang keeps the requested value, so
            // with Polish the labels show English while lang still reads Polish.
            default:
                lang = newLang;
                initENLang();
                break;
        }
    }
	/// <summary>
	/// Does work only after lang has been changed elsewhere. The order matters: changeLang fills
	/// LangDict before changeTranslation reads it, and prevLang is synced so the reload happens
	/// once per change.
	/// </summary>
	void Update () {
        if (prevLang != lang)
        {
            changeLang(lang);
            prevLang = lang;
            changeTranslation();
        }
	}
    /// <summary>
    /// Builds the English table. i rises with each Add, so the fifteen strings land on keys 0–14 in
    /// the order the labels expect; inserting or removing a line shifts every later key.
    /// </summary>
    void initENLang()
    {
        // Clear is required because Dictionary.Add throws on a key that is already present, which
        // would happen on the next language switch.
        LangDict.Clear();

        int i = 0;
        LangDict.Add(i++, "Do you like this Game?");
        LangDict.Add(i++, "I like this Game!");
        LangDict.Add(i++, "There is a problem...");
        LangDict.Add(i++, "I am an Independent Developer and while\nmy apps are translated in many languages\nI only understand the following languages:");
        // Keys 4–9 hold each language name in its own spelling and are identical in every table.
        LangDict.Add(i++, "Français");
        LangDict.Add(i++, "English");
        LangDict.Add(i++, "Español");
        LangDict.Add(i++, "Português");
        LangDict.Add(i++, "Italiano");
        LangDict.Add(i++, "Deutsch");
        LangDict.Add(i++, "If you can write in any of\nthese languages you will get\nan answer much faster.");
        LangDict.Add(i++, "Thxs, for understanding");
        LangDict.Add(i++, "OK, I UNDERSTAND");
        LangDict.Add(i++, "BACK");
        LangDict.Add(i++, "THANK YOU");
        // i is 15 here; adding 2 makes it 17, so keys 15 and 16 get no entry and the last two
        // strings land on 17 and 18.
        i += 2;

        LangDict.Add(i++, "Your 5$  ratings will\n keep FREE updates\n coming!");
        LangDict.Add(i++, "Leave a Review on the App Store");

    }
    /// <summary>
    /// Builds the German table; it keeps the same layout as initENLang, so a string moved here must
    /// move in every other table too.
    /// </summary>
    void initDELang()
    {
        LangDict.Clear();

        int i = 0;
        LangDict.Add(i++, "Mögen Sie dieses Spiel?");
        LangDict.Add(i++, "Ich mag dieses Spiel!");
        LangDict.Add(i++, "Da ist ein Problem...");
        LangDict.Add(i++, "Ich bin ein unabhängiger Bewerter,\nmeine Apps sind in viele Sprachen übersetzt,\naber ich verstehe nur die folgenden Sprachen:");
        LangDict.Add(i++, "Français");
        LangDict.Add(i++, "English");
        LangDict.Add(i++, "Español");
        LangDict.Add(i++, "Português");
        LangDict.Add(i++, "Italiano");
        LangDict.Add(i++, "Deutsch");
        LangDict.Add(i++, "Wenn Sie in einer von diesen Sprachen\nschreiben können, erhalten Sie\nviel schneller eine Antwort.");

        // The blank line above changes nothing: numbering depends only on how many Add calls come
        // before.
        LangDict.Add(i++, "Danke für Ihr Verständnis");
        LangDict.Add(i++, "OK, ICH VERSTEHE");
        LangDict.Add(i++, "ZURÜCK");
        LangDict.Add(i++, "DANKESCHÖN  ");

        i += 2;
        LangDict.Add(i++, "Dank Ihren 5$  Bewertungen\n kommen weiterhin \nKOSTENLOSE Updates!");
        LangDict.Add(i++, "Geben Sie eine Bewertung im App-Store ab");
    }
    /// <summary>
    /// Spanish table for SystemLanguage.Spanish, with the same fifteen entries, the skip of two
    /// keys, and two closing entries.
    /// </summary>
    void initESLang()
    {
        LangDict.Clear();

        int i = 0;
        LangDict.Add(i++, "¿Te gusta este juego?");
        LangDict.Add(i++, "¡Me gusta este juego!");
        LangDict.Add(i++, "Hay un problema...");
        LangDict.Add(i++, "Soy un desarrollador independiente y\naunque mis aplicaciones estén traducidas a varios\nidiomas, solo hablo los siguientes:");
        LangDict.Add(i++, "Français");
        LangDict.Add(i++, "English");
        LangDict.Add(i++, "Español");
        LangDict.Add(i++, "Português");
        LangDict.Add(i++, "Italiano");
        LangDict.Add(i++, "Deutsch");
        LangDict.Add(i++, "Si escribes en cualquiera de\nestos idiomas, recibirás una\nrespuesta más rápida.");
        LangDict.Add(i++, "Gracias por tu comprensión.");
        LangDict.Add(i++, "DE ACUERDO, LO ENTIENDO.");
        LangDict.Add(i++, "ATRÁS");
        LangDict.Add(i++, "GRACIAS,");
        i += 2;
        LangDict.Add(i++, "¡Tu valoración de 5$  mantendrá\n las actualizaciones\n gratuitas!");
        LangDict.Add(i++, "Escribe una reseña en la App Store");
    }
    /// <summary>
    /// French table; key 14 ends in spaces, which changeTranslation copies to the label unchanged.
    /// </summary>
    void initFRLang()
    {
        LangDict.Clear();

        int i = 0;
        LangDict.Add(i++, "Tu aimes ce jeu ?");
        LangDict.Add(i++, "J'aime ce jeu !");
        LangDict.Add(i++, "Il y a un petit problème...");
        LangDict.Add(i++, "Je suis développeur indépendant\nd'apps multilingues, mais je ne\ncomprends que celles-ci :");
        LangDict.Add(i++, "Français");
        LangDict.Add(i++, "English");
        LangDict.Add(i++, "Español");
        LangDict.Add(i++, "Português");
        LangDict.Add(i++, "Italiano");
        LangDict.Add(i++, "Deutsch");
        LangDict.Add(i++, "Rédiger ses messages dans l'une \nde ces langues favorise la\nrapidité de la réponse.");

        LangDict.Add(i++, "Merci de ta compréhension.");
        LangDict.Add(i++, "OK, JE COMPRENDS");
        LangDict.Add(i++, "RETOUR");
        LangDict.Add(i++, "MERCI  ");

        i += 2;
        LangDict.Add(i++, "Les notes de 5$  permettent\n de recevoir d'autres mises à\n jour gratuites !");
        LangDict.Add(i++, "Donne ton avis sur l'App Store");
    }
    /// <summary>
    /// Italian table; like every other table, it relies on i reaching exactly 15 before the skip,
    /// which holds only while keys 0–14 stay fifteen Add calls.
    /// </summary>
    void initITLang()
    {
        LangDict.Clear();

        int i = 0;
        LangDict.Add(i++, "Ti piace questo gioco?");
        LangDict.Add(i++, "Mi piace questo gioco!");
        LangDict.Add(i++, "C'è un problema...");
        LangDict.Add(i++, "Sono uno sviluppatore indipendente e\nsebbene le mie app siano tradotte in\nmolte lingue conosco solo le seguenti:");
        LangDict.Add(i++, "Français");
        LangDict.Add(i++, "English");
        LangDict.Add(i++, "Español");
        LangDict.Add(i++, "Português");
        LangDict.Add(i++, "Italiano");
        LangDict.Add(i++, "Deutsch");
        LangDict.Add(i++, "Se conosci una di queste lingue,\nriceverai una risposta\npiù rapidamente.");
        LangDict.Add(i++, "Grazie per la comprensione");
        LangDict.Add(i++, "OK, CAPISCO");
        LangDict.Add(i++, "INDIETRO");
        LangDict.Add(i++, "GRAZIE  ");
        i += 2;
        LangDict.Add(i++, "Grazie alle tue valutazioni a \n 5$  possiamo pubblicare\naggiornamenti GRATUITI!");
        LangDict.Add(i++, "Lascia una recensione su App Store");
    }
    /// <summary>
    /// Japanese table, reached only when lang is SystemLanguage.Japanese.
    /// </summary>
    void initJALang()
    {
        LangDict.Clear();

        int i = 0;
        LangDict.Add(i++, "このゲームが気に入りましたか?");
        LangDict.Add(i++, "このゲームが気に入りました!");
        LangDict.Add(i++, "問題があります…");
        LangDict.Add(i++, "私は自営の開発者です。この App \nはたくさんの言語に翻訳されていますが、\n私自身は次の言語だけ理解することができます:");
        LangDict.Add(i++, "Français");
        LangDict.Add(i++, "English");
        LangDict.Add(i++, "Español");
        LangDict.Add(i++, "Português");
        LangDict.Add(i++, "Italiano");
        LangDict.Add(i++, "Deutsch");
        LangDict.Add(i++, "これらの言語のどれか\nで質問をお書きいただければ、\nより迅速に回答することができます。");
        LangDict.Add(i++, "ご理解に感謝いたします。");
        LangDict.Add(i++, "OK、理解しました。");
        LangDict.Add(i++, "戻る");
        LangDict.Add(i++, "ありがとうございます  ");
        i += 2;

        LangDict.Add(i++, "5$  星評価によ\nって無料更新が継続さ\nれます!");
        LangDict.Add(i++, "APP Store にレビューを書く");
    }
    /// <summary>
    /// Korean table for SystemLanguage.Korean, with the same 17-entry layout.
    /// </summary>
    void initKOLang()
    {
        LangDict.Clear();

        int i = 0;
        LangDict.Add(i++, "재미있게 즐기셨나요?");
        LangDict.Add(i++, "이 게임 좋아요!");
        LangDict.Add(i++, "문제가 발생했습니다...");
        LangDict.Add(i++, "저는 프리랜서 앱 개발자이며, 여러 앱을\n 다양한 언어로 제공하고 있지만\n저는 다음 언어만 읽을 수 있습니다:");
        LangDict.Add(i++, "Français");
        LangDict.Add(i++, "English");
        LangDict.Add(i++, "Español");
        LangDict.Add(i++, "Português");
        LangDict.Add(i++, "Italiano");
        LangDict.Add(i++, "Deutsch");
        LangDict.Add(i++, "제가 읽을 수 있는\n 언어로 리뷰를 남겨주시면\n 보다 빨리 답해드리겠습니다.");
        LangDict.Add(i++, "이해해주셔서 감사합니다!");
        LangDict.Add(i++, "네, 알겠어요");
        LangDict.Add(i++, "이전");
        LangDict.Add(i++, "감사합니다  ");

        i += 2;
        LangDict.Add(i++, "5$  높은 평점이\n 이어지면 무료업데이트가\n 계속 이어집니다!");
        LangDict.Add(i++, "앱스토어에 후기를 남겨주세요!");
    }
    /// <summary>
    /// Dutch table; like the rest, it leaves LangDict holding 17 entries.
    /// </summary>
    void initNLLang()
    {
        LangDict.Clear();

        int i = 0;
        LangDict.Add(i++, "Vind je dit spel leuk?");
        LangDict.Add(i++, "Ik vind dit spel leuk!");
        LangDict.Add(i++, "Er is een probleem...");
        LangDict.Add(i++, "Ik ben een onafhankelijke ontwikkelaar\n en hoewel mijn apps in veel\n talen vertaald worden, spreek\n ik alleen de volgende talen:");
        LangDict.Add(i++, "Français");
        LangDict.Add(i++, "English");
        LangDict.Add(i++, "Español");
        LangDict.Add(i++, "Português");
        LangDict.Add(i++, "Italiano");
        LangDict.Add(i++, "Deutsch");
        LangDict.Add(i++, "Als je me in een van deze talen schrijft,\n krijg je veel sneller antwoord.");
        LangDict.Add(i++, "Bedankt voor je begrip.");
        LangDict.Add(i++, "OK, IK BEGRIJP HET");
        LangDict.Add(i++, "TERUG");
        LangDict.Add(i++, "DANKJEWEL");
        i += 2;
        LangDict.Add(i++, "Schrijf 5$  zodat we\n GRATIS updates kunnen\n blijven maken!");
        LangDict.Add(i++, "Laat een recensie achter in de App Store");
    }
    /// <summary>
    /// Portuguese table for SystemLanguage.Portuguese; keys 11–14 follow the blank line without a
    /// gap in numbering.
    /// </summary>
    void initPTLang()
    {
        LangDict.Clear();

        int i = 0;
        LangDict.Add(i++, "Gostou deste jogo?");
        LangDict.Add(i++, "Gostei deste jogo!");
        LangDict.Add(i++, "Estamos com um problema...");
        LangDict.Add(i++, "Sou programador independente e,\n embora os meus apps sejam traduzidos em\n muitos idiomas, só entendo os seguintes idiomas:");
        LangDict.Add(i++, "Français");
        LangDict.Add(i++, "English");
        LangDict.Add(i++, "Español");
        LangDict.Add(i++, "Português");
        LangDict.Add(i++, "Italiano");
        LangDict.Add(i++, "Deutsch");
        LangDict.Add(i++, "Se você souber escrever em uma\ndessas línguas, receberá resposta\n muito mais depressa.");

        LangDict.Add(i++, "Grato pela compreensão");
        LangDict.Add(i++, "OK, ENTENDI");
        LangDict.Add(i++, "VOLTAR");
        LangDict.Add(i++, "OBRIGADO ");
        i += 2;

        LangDict.Add(i++, "Suas avaliaçòes de 5$  \n  vão manter as atualizações\n GRATUITAS!");
        LangDict.Add(i++, "Deixe um comentário na App Store");
    }
    /// <summary>
    /// Russian table; as in every table, the label a string reaches depends only on how many Add
    /// calls come before it.
    /// </summary>
    void initRULang()
    {
        LangDict.Clear();

        int i = 0;
        LangDict.Add(i++, "Нравится эта игра?");
        LangDict.Add(i++, "Мне нравится эта игра!");
        LangDict.Add(i++, "Есть проблема...");
        LangDict.Add(i++, "Я являюсь независимым разработчиком,\nнесмотря на то, что мои приложения\n переводятся на многие языки,\n я понимаю только следующие языки:");
        LangDict.Add(i++, "Français");
        LangDict.Add(i++, "English");
        LangDict.Add(i++, "Español");
        LangDict.Add(i++, "Português");
        LangDict.Add(i++, "Italiano");
        LangDict.Add(i++, "Deutsch");
        LangDict.Add(i++, "Если вы можете писать на одном из\n этих языков, мы сможем гораздо\n быстрее вам ответить.");
        LangDict.Add(i++, "Спасибо за понимание");
        LangDict.Add(i++, "Понятно");
        LangDict.Add(i++, "Назад");
        LangDict.Add(i++, "Спасибо ");

        i += 2;
        LangDict.Add(i++, "Ваш рейтинг в 5$  \nобеспечит вас\n БЕСПЛАТНЫМИ\nновыми версиями!");
        LangDict.Add(i++, "Оставьте комментарий в AppStore");

    }
    /// <summary>
    /// Swedish table for SystemLanguage.Swedish.
    /// </summary>
    void initSVLang()
    {
        LangDict.Clear();

        int i = 0;
        LangDict.Add(i++, "Gillar du detta spel?");
        LangDict.Add(i++, "Jag gillar detta spel!");
        LangDict.Add(i++, "Ett problem har uppstått...");
        LangDict.Add(i++, "Jag är en oberoende utvecklare,\n och medan mina appar översätts till många\n språk, förstår jag bara dessa språk:");
        LangDict.Add(i++, "Français");
        LangDict.Add(i++, "English");
        LangDict.Add(i++, "Español");
        LangDict.Add(i++, "Português");
        LangDict.Add(i++, "Italiano");
        LangDict.Add(i++, "Deutsch");
        LangDict.Add(i++, "Om du kan skriva i något av dessa språk\n får du ett svar mycket snabbare.");
        LangDict.Add(i++, "Tack för din förståelse");
        LangDict.Add(i++, "OK, JAG FÖRSTÅR");
        LangDict.Add(i++, "TILLBAKA");
        LangDict.Add(i++, "TACK  ");

        i += 2;
        LangDict.Add(i++, "Era 5$  betyg ger er\n GRATIS uppdateringar!");
        LangDict.Add(i++, "Recensera spelet på App Store");
    }
    /// <summary>
    /// Chinese table for SystemLanguage.Chinese, the last of the twelve tables changeLang can pick.
    /// </summary>
    void initZHLang()
    {
        LangDict.Clear();

        int i = 0;
        LangDict.Add(i++, "你喜欢这个游戏吗?");
        LangDict.Add(i++, "我喜欢这个游戏!");
        LangDict.Add(i++, "有问题......");
        LangDict.Add(i++, "我是一名独立开发者，\n尽管我的应用已被译成多种语言，\n我只懂以下语种:");
        LangDict.Add(i++, "Français");
        LangDict.Add(i++, "English");
        LangDict.Add(i++, "Español");
        LangDict.Add(i++, "Português");
        LangDict.Add(i++, "Italiano");
        LangDict.Add(i++, "Deutsch");
        LangDict.Add(i++, "如果你能用这些语言中的任何一种书写，\n你会更快地得到回答。");
        LangDict.Add(i++, "感谢你的理解");
        LangDict.Add(i++, "是的，我理解");
        LangDict.Add(i++, "返回");
        LangDict.Add(i++, "谢谢你 ");
        i += 2;

        LangDict.Add(i++, "你的 5$  星级别\n能让你不断得到免费更新");
        LangDict.Add(i++, "请在应用商店留下你的评论");
    }

}
