/*
 * Holds one language's code-to-text table and resolves text from it in two ways. One is by numeric
 * code, with a fallback text and <KEY> placeholders; the other is by scanning a string for
 * <dllnr:...> markers built by Core.CreateLanguageIndependentText. Marker resolution goes through
 * ReplaceTranslatingText, which looks the number up with Translate(long, ...). That method in turn
 * runs each replacement value through marker resolution, so a value may itself be a marker.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;
using OBDALIA.Mobile.Interfaces;

namespace WELROFEN.Translation
{
    public class LanguageDictionary
    {
        /// <summary>
        /// Matches "&lt;dllnr:" and digits, then zero or more {KEY==value} groups with uppercase
        /// A–Z keys and values without '}', then '&gt;'; group 1 captures "dllnr:" and the digits.
        /// </summary>
        private static readonly Regex _TranslatingRegex = new Regex("<(dllnr:[0-9]+)(\\{[A-Z]+==[^\\}]*\\})*?>");

        /// <summary>
        /// May be null, in which case every code lookup returns the fallback text.
        /// </summary>
        private readonly Dictionary<long, string> _Dictionary;

        public Language LanguageKey { get; set; }

        public LanguageDictionary(Language languageKey, Dictionary<long, string> dictionary)
        {
            LanguageKey = languageKey;
            _Dictionary = dictionary;
        }

        /// <summary>
        /// Übersetzung anhand Code.
        /// </summary>
        /// <remarks>"Translate" falls kein Text gefunden wird</remarks>
        public string this[int code] => Translate(code, "Translate");

        /// <summary>
        /// Übersetzung anhand Code.
        /// </summary>
        /// <param name="code"></param>
        /// <param name="source">Text, falls keine Übersetzung gefunden wird.</param>
        public string this[int code, string source] => Translate(code, source);

        /// <summary>
        /// Übersetzte alle Texte.
        /// </summary>
        public string Translate(string languageIndependentText)
        {
            string retVal = languageIndependentText;
            if (!string.IsNullOrWhiteSpace(retVal))
            {
                int? idx = null;
                // Markers are handled from last to first, and each search ends before the previous
                // marker's start, so rewriting a marker never shifts the positions of markers
                // still waiting to its left.
                while (true)
                {
                    if (!idx.HasValue)
                    {
                        idx = retVal.LastIndexOf(value: "<dllnr:");
                    }
                    else
                    {
                        idx = retVal.LastIndexOf(value: "<dllnr:", idx.Value);
                    }
                    if (idx < 0)
                    {
                        break;
                    }
                    int endidx = retVal.IndexOf(value: ">", idx.Value);
                    // A marker without a closing '>' ends the scan; it and every marker to its
                    // left stay unchanged.
                    if (endidx < 0)
                    {
                        break;
                    }
                    int length = endidx - idx.Value + 1;
                    var marker = retVal.Substring(idx.Value, length);
                    // A marker the pattern rejects, e.g. one with a lowercase key, comes back
                    // unchanged.
                    var subst = _TranslatingRegex.Replace(marker, new MatchEvaluator(ReplaceTranslatingText));
                    retVal = retVal.Remove(idx.Value, length).Insert(idx.Value, subst);
                }
                // Literal backslash-r backslash-n sequences become CR LF here on every platform.
                retVal = retVal.Replace(oldValue: "\\r\\n", newValue: "\r\n");
            }
            return retVal;
        }

        /// <summary>
        /// Übersetzung anhand der DLL-Nr
        /// </summary>
        public string Translate(long code, string defaultText, params Replacement[] replacements)
        {
            var retVal = defaultText;
            if (_Dictionary != null)
            {
                if (_Dictionary.ContainsKey(code))
                {
                    retVal = _Dictionary[code].ToString();
                }
            }
            if (retVal != null)
            {
                // Here the literal sequence becomes Environment.NewLine instead.
                retVal = retVal.Replace(oldValue: "\\r\\n", newValue: System.Environment.NewLine);
                if (replacements != null)
                {
                    foreach (var replacement in replacements)
                    {
                        // Bezeichner übersetzen
                        replacement.Value = Translate(replacement.Value);
                        // The resolved value is written back into the caller's Replacement before
                        // it fills every <KEY>. E.g. text "Missing <FIELD>" with FIELD="<dllnr:7>"
                        // and 7 → "customer" gives "Missing customer".
                        retVal = retVal.Replace("<" + replacement.Key + ">", replacement.Value);
                    }
                }
            }
            return retVal;
        }

        private string ReplaceTranslatingText(Match m)
        {
            var retVal = m.Value;
            // Dropping the six characters of "dllnr:" from group 1 leaves the number, e.g.
            // "dllnr:42" gives 42.
            int nr = int.Parse(m.Groups[1].Value.Substring(6));

            // A number missing from the table becomes "[translate-error]".
            var translatedText = Translate(code: nr, defaultText: "[translate-error]");

            // Replacements
            int start = 0;
            // A marker starts with '<', so '{' never sits at index 0 and > 0 means one was found.
            // Values are inserted as written, without translation.
            while (m.Value.IndexOf('{', start) > 0)
            {
                start = m.Value.IndexOf('{', start);
                int end = m.Value.IndexOf('}', start);
                var group = m.Value.Substring(start + 1, end - start - 1);
                var repName = group.Substring(0, group.IndexOf(value: "=="));
                var repValue = group.Substring(group.IndexOf(value: "==") + 2);
                translatedText = translatedText.Replace("<" + repName + ">", repValue);
                start += group.Length;
            }

            // m.Value is the whole marker, so this returns the translated text.
            retVal = retVal.Replace(m.Value, translatedText);

            return retVal;
        }
    }
}
