/*
 * Checks that settings come from the JSON file named by the static SettingsAccess.FilePath, and
 * that a named section takes any keys it lacks from Default. Typed getters must return the
 * caller's default for null, unparseable or differently typed values. Because FilePath is static,
 * each test sets it first. Dispose, which xUnit calls after every test, points it back at the
 * shipped file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using OBDALIA.Mobile.Settings;
using OBDALIA.Mobile.Settings.JSONSettings;
using Xunit;

namespace OBDALIA.Mobile.Tests.Settings
{
    public class SettingsTests : IDisposable
    {
        /// <summary>
        /// This is the settings file next to the test assembly; restoring it in Dispose lets later
        /// tests read the shipped values.
        /// </summary>
        private readonly string _shippedFile = Path.Combine(AppContext.BaseDirectory, "OBDALIA.Mobile.Settings.json");

        public void Dispose()
        {
            SettingsAccess.FilePath = _shippedFile;
        }

        [Fact]
        public void DatabaseSettings_ReadsTheShippedFile_DefaultAndOwnValues()
        {
            SettingsAccess.FilePath = _shippedFile;

            // A null database name reads the Default section.
            var standard = new DatabaseSettings(null).ConnectionLCWebServiceSettings;
            Assert.Equal(("http://127.0.0.1:5080", "DEMO", false), (standard.Service.Host, standard.Database, standard.Service.ForceUnlicensed));

            SettingsAccess.FilePath = Path.GetTempFileName();
            // LAGER sets only Database and ForceUnlicensed, so Host must come from Default for the
            // assertion below to hold.
            File.WriteAllText(SettingsAccess.FilePath, "{ \"Default\": { \"ConnectionLCWebService\": { \"Host\": \"http://127.0.0.1:5080\" } }, \"LAGER\": { \"ConnectionLCWebService\": { \"Database\": \"LAGER\", \"ForceUnlicensed\": true } } }");
            try
            {
                var lager = new DatabaseSettings("LAGER").ConnectionLCWebServiceSettings;
                Assert.Equal(("http://127.0.0.1:5080", "LAGER", true), (lager.Service.Host, lager.Database, lager.Service.ForceUnlicensed));
            }
            finally
            {
                // The finally block deletes the temporary file even when an assertion fails;
                // FilePath keeps pointing at it until Dispose.
                File.Delete(SettingsAccess.FilePath);
            }
        }

        [Fact]
        public void SettingsBase_FallsBackToTheDefaultForNullUnparseableAndOtherTypes()
        {
            SettingsAccess.FilePath = Path.GetTempFileName();
            // One key per case: a null, a non-numeric text, an enum name, a number, a boolean and
            // an array.
            File.WriteAllText(SettingsAccess.FilePath, "{ \"Default\": { \"ConnectionLCWebService\": { \"Null\": null, \"Text\": \"abc\", \"Day\": \"Friday\", \"Number\": 2, \"Flag\": true, \"List\": [1, 2] } } }");
            try
            {
                var settings = new TestSettings();

                Assert.Equal("x", settings.String("Null", "x"));
                Assert.Equal(7, settings.Int("Text", 7));
                Assert.Equal(2L, settings.Long("Number", 7));
                Assert.True(settings.Bool("Flag", false));
                Assert.False(settings.Bool("Text", false));
                Assert.Equal(DayOfWeek.Friday, settings.Enum("Day", DayOfWeek.Monday));
                // The number 2 maps to DayOfWeek.Tuesday by enum value, while text that names no
                // member gives the default.
                Assert.Equal(DayOfWeek.Tuesday, settings.Enum("Number", DayOfWeek.Monday));
                Assert.Equal(DayOfWeek.Monday, settings.Enum("Text", DayOfWeek.Monday));
                var list = new List<int>();
                // Assert.Same requires the very default instance back: the [1, 2] array is read
                // neither as a list nor as a dictionary.
                Assert.Same(list, settings.List("List", list));
                var dictionary = new Dictionary<string, int>();
                Assert.Same(dictionary, settings.Dictionary("List", dictionary));
            }
            finally
            {
                File.Delete(SettingsAccess.FilePath);
            }
        }

        /// <summary>
        /// Opens the protected typed getters of SettingsBase to the test, all on the
        /// ConnectionLCWebService section; the file has no TEST section, so reads resolve through
        /// Default.
        /// </summary>
        private class TestSettings : SettingsBase
        {
            public TestSettings() : base("TEST")
            {
            }

            public override SettingSections Section => SettingSections.ConnectionLCWebService;
            public override SettingAccessibilityLevels AccessibilityLevel => SettingAccessibilityLevels.Administrator;

            public string String(string key, string defaultValue) => GetString(Section, key, defaultValue);
            public int Int(string key, int defaultValue) => GetInt(Section, key, defaultValue);
            public long Long(string key, long defaultValue) => GetLong(Section, key, defaultValue);
            public bool Bool(string key, bool defaultValue) => GetBool(Section, key, defaultValue);
            public T Enum<T>(string key, T defaultValue) where T : struct, IComparable => GetEnum(Section, key, defaultValue);
            public List<T> List<T>(string key, List<T> defaultValue) => GetList(Section, key, defaultValue);
            public Dictionary<K, V> Dictionary<K, V>(string key, Dictionary<K, V> defaultValue) => GetDictionary(Section, key, defaultValue);
        }
    }
}
