/*
 * Keeps one LanguageDictionary per Language in a single shared instance, reached through Current,
 * and turns translation codes into text. Translate first asks the supplied global-functions object
 * to localise the code. Only when that yields no text and the requested language is loaded does
 * the matching LanguageDictionary look the code up. On an empty cache, Translate loads English and
 * German through Add(Language), which reads the file via Core.LoadLanguage and stores the result
 * with Add(LanguageDictionary).
 */
using System;
using System.Collections.Generic;
using OBDALIA.Mobile.Interfaces;

namespace WELROFEN.Translation
{
    public class Cache
    {
        private static Cache _Cache;

        /// <summary>
        /// Keyed by each dictionary's LanguageKey; adding a dictionary for a language already
        /// present replaces the old one, so the last one loaded wins.
        /// </summary>
        public Dictionary<Language, LanguageDictionary> Languages { get; set; } = new Dictionary<Language, LanguageDictionary>();

        private Cache()
        {
        }

        /// <summary>
        /// Aktueller Cache
        /// </summary>
        public static Cache Current
        {
            get
            {
                // Lazy creation; CompareExchange keeps only the first instance, so two threads
                // reading first at the same time get the same cache.
                if (_Cache == null)
                {
                    System.Threading.Interlocked.CompareExchange(ref _Cache, new Cache(), null);
                }
                return _Cache;
            }
        }

        /// <summary>
        /// Gesamten Cache leeren
        /// </summary>
        public void Clear()
        {
            // Emptying the cache makes the next Translate reload English and German from disk;
            // other languages return only through Add.
            Languages.Clear();
        }

        /// <summary>
        /// Enthaltene Sprache für Übersetzung
        /// </summary>
        public string Translate(ITCGlobalFunctions globalFunction, long code, string defaultText, LocalisationParameter parameter, bool appendHtml = false, params Replacement[] replacements)
        {
            // A null default becomes a placeholder that shows the code, e.g. code 42 gives
            // "<OHNE_ÜBERSETZUNG: 42>", so the fallback branches have text to return.
            defaultText = defaultText ?? string.Format("<OHNE_ÜBERSETZUNG: {0}>", code);
            // An empty cache loads English and German from disk on first use, one thread at a
            // time, so parallel first calls neither write at once nor see only English; a missing
            // file throws from here.
            lock (Languages)
            {
                if (Languages.Count == 0)
                {
                    Add(Language.English);
                    Add(Language.German);
                }
            }
            string retVal;
            bool translated = false;

            // The ?. chain yields null when globalFunction is null, so the dictionaries are used;
            // Convert.ToInt32 throws OverflowException for codes outside the int range.
            var localisedText = globalFunction?.Localise(System.Convert.ToInt32(code), parameter).Text;
            if (localisedText != null)
            {
                defaultText = localisedText;
                translated = true;
            }

            // A localised text wins even over a loaded dictionary. Without one, an unloaded
            // language or a null parameter falls back to the default text with replacements
            // applied; a null parameter maps to None, which neither Add overload accepts.
            if (translated || !Languages.ContainsKey(parameter?.Language ?? Language.None))
            {
                retVal = defaultText;
                if (retVal != null && replacements != null && replacements.Length > 0)
                {
                    retVal = retVal.Replace(replacements);
                }
            }
            else
            {
                // Returns the dictionary text, or defaultText when the code is absent; each
                // replacement value is first resolved as marker text by LanguageDictionary.
                retVal = Languages[parameter.Language].Translate(code, defaultText, replacements);
            }

            // Both conditions are evaluated, but blank results are never wrapped; a non-blank
            // result goes into a span element of class translated-text with the code in its
            // data-translate-code attribute.
            if (!string.IsNullOrWhiteSpace(retVal) & appendHtml)
            {
                retVal = string.Format("<span class=\"translated-text\" data-translate-code=\"{0}\">{1}</span>", code, retVal);
            }
            return retVal;
        }

        public LanguageDictionary Add(Language lng)
        {
            LanguageDictionary retVal;
            // Language.None has no language file and is rejected before any disk access.
            if (lng == Language.None)
            {
                throw new ArgumentNullException(nameof(lng));
            }
            else
            {
                // GetNameXML gives the file-name form, e.g. German → "Deutsch" →
                // SpracheDEUTSCH.xml in Core.BaseDirectory; GetLanguage maps that name back to the
                // same key.
                retVal = Core.LoadLanguage(lng.GetNameXML());
                Add(retVal);
            }

            return retVal;
        }

        /// <summary>
        /// Add new language
        /// </summary>
        public void Add(LanguageDictionary languageDictionary)
        {
            if (languageDictionary == null)
            {
                throw new ArgumentNullException(nameof(languageDictionary));
            }
            // GetNameXML throws NotImplementedException for a key outside its known cases, so such
            // keys fail here before being stored.
            if (string.IsNullOrWhiteSpace(languageDictionary.LanguageKey.GetNameXML()))
            {
                throw new ArgumentNullException($"{nameof(languageDictionary)}.{nameof(LanguageDictionary.LanguageKey)}");
            }
            Languages[languageDictionary.LanguageKey] = languageDictionary;
        }

        /// <summary>
        /// Remove language
        /// </summary>
        public bool Remove(Language languageKey)
        {
            var retVal = false;
            // Returns whether an entry existed; removing the last entry makes the next Translate
            // reload English and German.
            if (Languages.ContainsKey(languageKey))
            {
                Languages.Remove(languageKey);
                retVal = true;
            }
            return retVal;
        }

        private sealed class LocalisationData : LocalisationParameter
        {
            public long DllNr { get; set; }

            public string Text { get; set; }

            /// <summary>
            /// Sums weights over the inherited fields that are set: Viewname 8, SubLanguage 5, Area
            /// 2, Theme 1; e.g. Viewname plus Theme scores 9.
            /// </summary>
            int Priority
            {
                get
                {
                    int retVal = 0;

                    if (SubLanguage != null)
                    {
                        retVal += 5;
                    }

                    if (Theme != null)
                    {
                        retVal++;
                    }

                    if (Area != null)
                    {
                        retVal += 2;
                    }

                    if (Viewname != null)
                    {
                        retVal += 8;
                    }

                    return retVal;
                }
            }

            /// <summary>
            /// Positive when this entry scores higher, negative when lower, zero on a tie; e.g. 9
            /// against 7 gives 2. A null other throws NullReferenceException.
            /// </summary>
            public int Compare(LocalisationData other)
            {
                return Priority - other.Priority;
            }
        }
    }
}
