using System;

namespace OBDALIA.Mobile.Auxiliary.Helper
{
    /// <summary>
    /// Gibt einem Enum-Wert einen Text mit.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class StringValueAttribute : Attribute
    {
        public string Value { get; private set; }

        public StringValueAttribute(string value)
        {
            Value = value;
        }
    }
}
