// Stand-in for Unity's Application: the system language from the OS's UI culture, and the bundle
// identifier, a player setting.
using System;
using System.Globalization;
using System.Linq;

namespace UnityEngine
{
    public enum SystemLanguage
    {
        Afrikaans, Arabic, Basque, Belarusian, Bulgarian, Catalan, Chinese, Czech, Danish, Dutch, English,
        Estonian, Faroese, Finnish, French, German, Greek, Hebrew, Hungarian, Icelandic, Indonesian, Italian,
        Japanese, Korean, Latvian, Lithuanian, Norwegian, Polish, Portuguese, Romanian, Russian, SerboCroatian,
        Slovak, Slovenian, Spanish, Swedish, Thai, Turkish, Ukrainian, Vietnamese, ChineseSimplified,
        ChineseTraditional, Unknown
    }

    public static class Application
    {
        public static string bundleIdentifier { get; set; }

        /// <summary>
        /// The UI culture's language by its English name: "de-AT" gives German, "zh-Hans"
        /// ChineseSimplified; the invariant culture or a language not listed gives Unknown.
        /// </summary>
        public static SystemLanguage systemLanguage
        {
            get
            {
                var culture = CultureInfo.CurrentUICulture;
                while (!culture.IsNeutralCulture && culture != CultureInfo.InvariantCulture)
                {
                    culture = culture.Parent;
                }
                SystemLanguage language;
                var name = new string(culture.EnglishName.Where(char.IsLetter).ToArray());
                return Enum.TryParse(name, out language) ? language : SystemLanguage.Unknown;
            }
        }
    }
}
