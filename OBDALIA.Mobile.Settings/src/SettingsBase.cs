/*
 * Provides typed reads of stored settings for one database. Each getter asks
 * JSONSettings.SettingsAccess.Get for a section and key, and uses the caller's default when
 * nothing is stored. It then converts or casts the result, falling back to the default when that
 * fails. Subclasses supply the section and accessibility level they represent.
 */
using System;
using System.Collections.Generic;
using OBDALIA.Mobile.Settings.JSONSettings;
using OBDALIA.Mobile.ViewModels;

namespace OBDALIA.Mobile.Settings
{
    /// <summary>
    /// This base class arbitrates access to the service-level preferences
    /// </summary>
    public abstract class SettingsBase
    {

		public string Database { get; private set; }

		public SettingsBase(string database)
		{
			this.Database = database;
		}

		public abstract SettingSections Section { get; }
		public abstract SettingAccessibilityLevels AccessibilityLevel { get; }

		/// <summary>
		/// A null from the store means the key is absent, so the default is returned unconverted;
		/// any non-null stored value passes through as-is.
		/// </summary>
		protected object Get(SettingSections section, string key, object defaultValue)
		{
			object obj = JSONSettings.SettingsAccess.Get(section, key, this.Database);
			if (obj == null)
			{
				obj = defaultValue;
			}
			return obj;
		}

		protected Boolean GetBool(SettingSections section, string key, Boolean defaultValue)
        {
            var res = Get(section, key, defaultValue);
            // Parsing goes through ToString, so both a stored string "True" and a boxed bool
            // parse, while a value such as "yes" yields defaultValue.
            return res != null && bool.TryParse(res.ToString(), out Boolean value) ? value : defaultValue;
        }
        protected String GetString(SettingSections section, string key, String defaultValue)
        {
            var res = Get(section, key, defaultValue);
            return res != null ? res.ToString() : defaultValue;
        }
        protected Int32 GetInt(SettingSections section, string key, Int32 defaultValue)
        {
            var res = Get(section, key, defaultValue);
            return res != null && int.TryParse(res.ToString(), out Int32 value) ? value : defaultValue;
        }
        protected Int64 GetLong(SettingSections section, string key, Int64 defaultValue)
        {
            var res = Get(section, key, defaultValue);
            return res != null && long.TryParse(res.ToString(), out Int64 value) ? value : defaultValue;
        }
        protected List<T> GetList<T>(SettingSections section, string key, List<T> defaultValue)
        {
            var res = Get(section, key, defaultValue);
            // Only a stored object that already is a List<T> is returned; no conversion is tried,
            // so a list with another element type falls back to the default.
            if (res != null && res is List<T> list) return list;
            return defaultValue;
        }
        protected Dictionary<K, V> GetDictionary<K, V>(SettingSections section, string key, Dictionary<K, V> defaultValue)
        {
            var res = Get(section, key, defaultValue);
            if (res != null && res is Dictionary<K, V> dic) return dic;
            return defaultValue;
        }
        protected T GetEnum<T>(SettingSections section, string key, T defaultValue) where T : struct, IComparable
        {
            var res = Get(section, key, defaultValue);
            return res != null && Enum.TryParse(res.ToString(), out T parsed) ? parsed : defaultValue;
        }
    }
}
