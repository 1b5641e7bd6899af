/*
 * Supported languages, each numbered from 1 with a German display string, plus English-named
 * aliases sharing the same values.
 */
namespace OBDALIA.Mobile.Interfaces
{
    using OBDALIA.Mobile.Auxiliary.Helper;

    public enum Language
    {
        /// <summary>
        /// Zero is the default, so an unset Language, such as a new LocalisationParameter.Language,
        /// holds this value; it has no StringValue.
        /// </summary>
        Unbekannt = 0,

        [StringValue("Deutsch")]
        Deutsch = 1,

        [StringValue("Englisch")]
        Englisch = 2,

        [StringValue("Französich")]
        Französich = 3,

        [StringValue("Italienisch")]
        Italienisch = 4,

        [StringValue("Kroatisch")]
        Kroatisch = 5,

        [StringValue("Polnisch")]
        Polnisch = 6,

        [StringValue("Slovakisch")]
        Slovakisch = 7,

        [StringValue("Slowenisch")]
        Slowenisch = 8,

        [StringValue("Tschechisch")]
        Tschechisch = 9,

        [StringValue("Ungarisch")]
        Ungarisch = 10,

        [StringValue("Chinesisch")]
        Chinesisch = 11,

        [StringValue("Spanisch")]
        Spanisch = 12,

        /********************************** ADD NEW POINTS BEFORE THIS LINE ***************************************/

        // Englische Namen derselben Werte
        None = Unbekannt,
        /// <summary>
        /// Aliases reuse the values above, so German == Deutsch == 1; ToString or Enum.GetName on
        /// such a value may return either name, and the aliases carry no StringValue attribute.
        /// </summary>
        German = Deutsch,
        English = Englisch,
        French = Französich,
        Italian = Italienisch,
        Croatian = Kroatisch,
        Polish = Polnisch,
        Slovakian = Slovakisch,
        Slovenian = Slowenisch,
        Czech = Tschechisch,
        Hungarian = Ungarisch,
        Chinese = Chinesisch,
        Spanish = Spanisch,
    }
}
