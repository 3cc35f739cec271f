/*
 * Looks up localized text by key. Get asks GetCurrentLang for a language code, which re-runs
 * CheckAndSetUserLanguage on every call. A language stored in PrefsUtils wins; otherwise the
 * device's system language is mapped to a code. SetLang narrows any code to one of the three
 * tables in langs and writes the result back to PrefsUtils, so from then on the stored choice is
 * used. Get formats the found text with the caller's arguments or returns a missing-translation
 * message.
 */
using System.Collections.Generic;

using UnityEngine;

// Usage:
//	string text = I18n.Get("hello_1");
//	string text = I18n.Get("hello_2", "User");
//	string text = I18n.Get("hello_3", "User", "2");
// 	string text = I18n.Get("hello_4", args);
// 	where args is an array of strings;
class I18n
{
    /// <summary>
    /// This is the fallback code for unknown system languages and for any code without a table. It
    /// must stay a key of langs, because Get indexes langs with the result.
    /// </summary>
    private static string defaultLang = "en";
    /// <summary>
    /// Empty until the first GetCurrentLang call, after which SetLang only ever assigns a key of
    /// langs.
    /// </summary>
    private static string gameLang = string.Empty;
    /// <summary>
    /// Returned by Get, with the key in place of {0}, when a key is absent or maps to an empty
    /// string.
    /// </summary>
    private static string noTranslationText = "Translation missing for {0}";

    /// <summary>
    /// Only these three codes can become gameLang; SetLang collapses every other code into one of
    /// them.
    /// </summary>
    private static Dictionary<string, Dictionary<string, string>> langs = new Dictionary<string, Dictionary<string, string>>() {
        {"en", English.lang},
        {"ru", Russian.lang},
        {"de", German.lang}
	};

    // Check user languages
    private static bool CheckAndSetUserLanguage()
    {
        // A non-empty stored preference takes priority over the system language, even if it names
        // a code with no table; SetLang still maps it to one that has a table.
        if (PrefsUtils.Instance.Language != null && PrefsUtils.Instance.Language.Length > 0)
        {
            SetLang(PrefsUtils.Instance.Language);
        }
        else
        {
            // System languages absent from this switch take the default language, as Unknown does.
            switch (Application.systemLanguage)
            {
                case SystemLanguage.Afrikaans:
                    SetLang("af");
                    break;
                case SystemLanguage.Arabic:
                    SetLang("ar");
                    break;
                case SystemLanguage.Basque:
                    SetLang("eu");
                    break;
                case SystemLanguage.Belarusian:
                    SetLang("be");
                    break;
                case SystemLanguage.Bulgarian:
                    SetLang("bg");
                    break;
                case SystemLanguage.Catalan:
                    SetLang("ca");
                    break;
                case SystemLanguage.Chinese:
                    SetLang("zh");
                    break;
                case SystemLanguage.Czech:
                    SetLang("cs");
                    break;
                case SystemLanguage.Danish:
                    SetLang("da");
                    break;
                case SystemLanguage.Dutch:
                    SetLang("nl");
                    break;
                case SystemLanguage.English:
                    SetLang("en");
                    break;
                case SystemLanguage.Estonian:
                    SetLang("et");
                    break;
                case SystemLanguage.Faroese:
                    SetLang("fo");
                    break;
                case SystemLanguage.Finnish:
                    SetLang("fi");
                    break;
                case SystemLanguage.French:
                    SetLang("fr");
                    break;
                case SystemLanguage.German:
                    SetLang("de");
                    break;
                case SystemLanguage.Greek:
                    SetLang("el");
                    break;
                case SystemLanguage.Hebrew:
                    SetLang("he");
                    break;
                case SystemLanguage.Hungarian:
                    SetLang("hu");
                    break;
                case SystemLanguage.Icelandic:
                    SetLang("is");
                    break;
                case SystemLanguage.Indonesian:
                    SetLang("id");
                    break;
                case SystemLanguage.Italian:
                    SetLang("it");
                    break;
                case SystemLanguage.Japanese:
                    SetLang("ja");
                    break;
                case SystemLanguage.Korean:
                    SetLang("ko");
                    break;
                case SystemLanguage.Latvian:
                    SetLang("lv");
                    break;
                case SystemLanguage.Lithuanian:
                    SetLang("lt");
                    break;
                case SystemLanguage.Norwegian:
                    SetLang("nn");
                    break;
                case SystemLanguage.Polish:
                    SetLang("pl");
                    break;
                case SystemLanguage.Portuguese:
                    SetLang("pt");
                    break;
                case SystemLanguage.Romanian:
                    SetLang("ro");
                    break;
                case SystemLanguage.Russian:
                    SetLang("ru");
                    break;
                case SystemLanguage.SerboCroatian:
                    SetLang("sr");
                    break;
                case SystemLanguage.Slovak:
                    SetLang("sk");
                    break;
                case SystemLanguage.Slovenian:
                    SetLang("sl");
                    break;
                case SystemLanguage.Spanish:
                    SetLang("es");
                    break;
                case SystemLanguage.Swedish:
                    SetLang("sv");
                    break;
                case SystemLanguage.Thai:
                    SetLang("th");
                    break;
                case SystemLanguage.Turkish:
                    SetLang("tr");
                    break;
                case SystemLanguage.Ukrainian:
                    SetLang("uk");
                    break;
                case SystemLanguage.Vietnamese:
                    SetLang("vi");
                    break;
                case SystemLanguage.ChineseSimplified:
                    SetLang("zh_Hans");
                    break;
                case SystemLanguage.ChineseTraditional:
                    SetLang("zh_Hant");
                    break;
                case SystemLanguage.Unknown:
                default:
                    SetLang(defaultLang);
                    break;
            }
        }

        // This is true in practice after SetLang runs, because SetLang never leaves gameLang
        // empty.
        if (gameLang.Length > 0)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Re-evaluates the language on every call instead of caching it, so a changed PrefsUtils value
    /// takes effect on the next lookup.
    /// </summary>
    public static string GetCurrentLang()
    {
        CheckAndSetUserLanguage();

        return gameLang;
    }

    /// <summary>
    /// Example: "de" is kept, "uk" from a Ukrainian system becomes "ru", and "fr" from a French
    /// system becomes "en". The result is then saved as the user's preference.
    /// </summary>
    public static void SetLang(string lang)
    {
        if (langs.ContainsKey(lang))
        {
            gameLang = lang;
        }
        else if (lang == "uk" || lang == "be")
        {
            gameLang = "ru"; // Fall back to Russian for Ukrainian and Belarusian
        }
        else
        {
            gameLang = defaultLang;
        }

        PrefsUtils.Instance.Language = gameLang;
    }

    public static string Get(string key, params string[] args)
    {
        // Indexing directly is safe, because gameLang is always one of the keys in langs.
        Dictionary<string, string> lang = langs[GetCurrentLang()];

        string text;

        // A missing key and an empty translation both give the missing-translation message instead
        // of throwing.
        if (!lang.TryGetValue(key, out text) || text.Length == 0)
        {
            return string.Format(noTranslationText, key);
        }

        // The text's {n} placeholders are filled from args; string.Format throws a FormatException
        // if the text refers to more arguments than were passed.
        return string.Format(text, args);
    }

}
