/*
 * Looks up one value in the JSON settings file, trying the database's own block first and then the
 * Default block. The file is read and parsed again on every call, and FilePath can be changed at
 * run time to point to another file.
 */
using System;
using System.IO;
using System.Text.Json;

namespace OBDALIA.Mobile.Settings.JSONSettings
{
    /// <summary>
    /// Reads the JSON settings file: { "Default": { section: { key: value } }, "DATABASE": { ... } }.
    /// A value that a database lacks comes from "Default".
    /// </summary>
    public static class SettingsAccess
    {
        public static string FilePath { get; set; } = Path.Combine(AppContext.BaseDirectory, "OBDALIA.Mobile.Settings.json");

        public static object Get(SettingSections section, string key, string database)
        {
            using (JsonDocument document = JsonDocument.Parse(File.ReadAllText(FilePath)))
            {
                // With a null database only Default is searched. A key set to null in the database
                // block returns null and does not fall back to Default.
                foreach (string name in new[] { database, "Default" })
                {
                    if (name != null && document.RootElement.TryGetProperty(name, out JsonElement settings)
                        && settings.TryGetProperty(section.ToString(), out JsonElement values) && values.TryGetProperty(key, out JsonElement value))
                    {
                        // Strings come back unquoted and JSON null as null; numbers, booleans and
                        // objects come back as their raw JSON text, so true becomes the string
                        // "true".
                        return value.ValueKind switch
                        {
                            JsonValueKind.Null => null,
                            JsonValueKind.String => value.GetString(),
                            _ => value.GetRawText()
                        };
                    }
                }
            }
            return null;
        }
    }
}
