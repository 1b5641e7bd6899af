/*
 * One key/value pair: Key names a <KEY> placeholder, and Value holds the replacement text, taken
 * from the argument's ToString, or null for a null argument.
 */
using System;

namespace WELROFEN.Translation
{
    /// <summary>
    /// Für das Ersetzen von Text.
    /// </summary>
    [Serializable]
    public class Replacement
    {
        public Replacement()
        {
        }

        public Replacement(string key, object value)
        {
            Key = key;
            if (value != null)
            {
                Value = value.ToString();
            }
        }

        public string Key { get; set; }

        public string Value { get; set; }
    }
}
