using System.Globalization;

namespace OBDALIA.Mobile.Auxiliary.Helper
{
    public static class LanguageHelper
    {
        /// <summary>
        /// Zweistelliger Code der aktuellen UI-Sprache, z. B. "de".
        /// </summary>
        public static string GetLanguageCode()
        {
            return CultureInfo.CurrentUICulture.TwoLetterISOLanguageName;
        }
    }
}
