/*
 * Converts between Language values and their string forms: two-letter codes, German display names,
 * and the names used in language file names. GetLanguage accepts every code from GetIsoCode and
 * every name from GetNameXML, ignoring case, so a Language written in either form reads back as
 * the same value. This is how Core.LoadLanguage recovers the key from the name that Cache.Add
 * passes to it.
 */
using OBDALIA.Mobile.Interfaces;

namespace WELROFEN.Translation
{
    public static class LanguageHelper
    {
        /// <summary>
        /// Matches case-insensitively on either the two-letter code or the file-name form; anything
        /// unknown falls back to English. A null string throws on ToUpper.
        /// </summary>
        public static Language GetLanguage(this string language)
        {
            // The fallback calls itself with a name that hits the English case, so it recurses
            // exactly once.
            switch (language.ToUpper())
            {
                case "DE":
                case "DEUTSCH":
                    return Language.German;
                case "EN":
                case "ENGLISCH":
                    return Language.English;
                case "FR":
                case "FRANZ":
                    return Language.French;
                case "IT":
                case "ITAL":
                    return Language.Italian;
                case "HR":
                case "KROAT":
                    return Language.Croatian;
                case "PL":
                case "POLN":
                    return Language.Polish;
                case "SK":
                case "SLOVAK":
                    return Language.Slovakian;
                case "SL":
                case "SLOWEN":
                    return Language.Slovenian;
                case "CZ":
                case "TSCHECH":
                    return Language.Czech;
                case "HU":
                case "UNGARISCH":
                    return Language.Hungarian;
                // Chinese has only the code form; GetNameXML also returns CN for it.
                case "CN":
                    return Language.Chinese;
                case "ES":
                case "SPANISCH":
                    return Language.Spanish;
                default:
                    return GetLanguage("ENGLISCH");
            }
        }

        public static string GetIsoCode(this Language language)
        {
            // Each code returned here is one that GetLanguage maps back to the same value, e.g.
            // Czech → "cz" → Czech.
            switch (language)
            {
                case Language.German:
                    return "de";
                case Language.English:
                    return "en";
                case Language.French:
                    return "fr";
                case Language.Italian:
                    return "it";
                case Language.Croatian:
                    return "hr";
                case Language.Polish:
                    return "pl";
                case Language.Slovakian:
                    return "sk";
                case Language.Slovenian:
                    return "sl";
                case Language.Czech:
                    return "cz";
                case Language.Hungarian:
                    return "hu";
                case Language.Chinese:
                    return "cn";
                case Language.Spanish:
                    return "es";
                default:
                    // Any other value, such as Language.None, throws, so callers that may hold
                    // None must check first.
                    throw new System.NotImplementedException(string.Format("Sprache (GetIsoCode) nicht implementiert: {0}", language));
            }
        }

        public static string GetName(this Language language)
        {
            // German display names for users. GetLanguage reads back only Deutsch, Englisch,
            // Ungarisch and Spanisch from these; the others map to English.
            switch (language)
            {
                case Language.Chinese:
                    return "Chinesisch";
                case Language.German:
                    return "Deutsch";
                case Language.English:
                    return "Englisch";
                case Language.French:
                    return "Französisch";
                case Language.Italian:
                    return "Italienisch";
                case Language.Croatian:
                    return "Kroatisch";
                case Language.Polish:
                    return "Polnisch";
                case Language.Slovakian:
                    return "Slovakisch";
                case Language.Slovenian:
                    return "Slowenisch";
                case Language.Czech:
                    return "Tschechisch";
                case Language.Hungarian:
                    return "Ungarisch";
                case Language.Spanish:
                    return "Spanisch";
                default:
                    // Any value outside the cases, such as None, throws NotImplementedException.
                    throw new System.NotImplementedException(string.Format("Sprache (GetNamePretty) nicht implementiert: {0}", language));
            }
        }

        public static string GetNameXML(this Language language)
        {
            // Core.LoadLanguage uppercases these names to form the file name, e.g. Croatian →
            // Kroat → SpracheKROAT.xml.
            switch (language)
            {
                case Language.Chinese:
                    return "CN";
                case Language.German:
                    return "Deutsch";
                case Language.English:
                    return "Englisch";
                case Language.French:
                    return "Franz";
                case Language.Italian:
                    return "Ital";
                case Language.Croatian:
                    return "Kroat";
                case Language.Polish:
                    return "Poln";
                case Language.Slovakian:
                    return "Slovak";
                case Language.Slovenian:
                    return "Slowen";
                case Language.Czech:
                    return "Tschech";
                case Language.Hungarian:
                    return "Ungarisch";
                case Language.Spanish:
                    return "Spanisch";
                default:
                    // Cache.Add calls GetNameXML on every key, so a value outside the cases throws
                    // this there and is never stored.
                    throw new System.NotImplementedException(string.Format("Sprache (GetNameXML) nicht implementiert: {0}", language));
            }
        }
    }
}
