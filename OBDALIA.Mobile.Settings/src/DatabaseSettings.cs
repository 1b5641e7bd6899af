/*
 * Builds the connection to the ERP web service for one database from values read through GetString
 * and GetBool. ConnectionLCWebServiceSettings creates a new object on every access, so each read
 * calls GetString and GetBool again and does not keep earlier values.
 */
namespace OBDALIA.Mobile.Settings
{
    /// <summary>
    /// Connection to the ERP web service for one database; null reads the default database's values.
    /// </summary>
    public class DatabaseSettings : SettingsBase
    {
        public DatabaseSettings(string database) : base(database)
        {
        }

        /// <summary>
        /// The section's enum name is also the JSON property name that SettingsAccess looks the
        /// section up under.
        /// </summary>
        public override SettingSections Section => SettingSections.ConnectionLCWebService;
        public override SettingAccessibilityLevels AccessibilityLevel => SettingAccessibilityLevels.Administrator;

        /// <summary>
        /// A missing Database or Host is passed null as its fallback, and a missing ForceUnlicensed
        /// is passed false.
        /// </summary>
        public LCWebServiceSettings ConnectionLCWebServiceSettings => new LCWebServiceSettings
        {
            Database = GetString(Section, "Database", null),
            Service = new ServiceSettings
            {
                Host = GetString(Section, "Host", null),
                ForceUnlicensed = GetBool(Section, "ForceUnlicensed", false)
            }
        };

        public class LCWebServiceSettings
        {
            public string Database { get; set; }
            public ServiceSettings Service { get; set; }
        }

        public class ServiceSettings
        {
            public string Host { get; set; }
            public bool ForceUnlicensed { get; set; }
        }
    }
}
