/*
 * Applies Replacement pairs in order, after first turning literal backslash-r backslash-n into
 * newlines; each <KEY> placeholder is replaced within the previous step's result.
 */
using System.Linq;
using OBDALIA.Mobile.Interfaces;

namespace WELROFEN.Translation
{
    public static class StringHelper
    {
        public static string Replace(this string text, params Replacement[] replacements)
        {
            text = text.Replace("\\r\\n", System.Environment.NewLine);
            if (replacements == null || replacements.Length == 0)
            {
                return text;
            }
            return replacements.Aggregate(text, (cumulated, replacement) => cumulated.Replace("<" + replacement.Key + ">", replacement.Value));
        }
    }
}
