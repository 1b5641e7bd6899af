/*
 * Settings passed to a localisation lookup: the language plus free-text sublanguage, theme, area
 * and view name.
 */
namespace OBDALIA.Mobile.Interfaces
{
    public class LocalisationParameter
    {
        public Language Language { get; set; }

        public string SubLanguage { get; set; }

        public string Theme { get; set; }

        public string Area { get; set; }

        public string Viewname { get; set; }
    }
}
