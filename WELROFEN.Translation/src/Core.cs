/*
 * Reads translation tables from XML files named Sprache{NAME}.xml in a base directory and turns
 * them into LanguageDictionary objects. It also lists which such files exist and builds the
 * language-independent markers that LanguageDictionary.Translate(string) later resolves.
 * BaseDirectory defaults to the application's base directory and is read by both
 * LoadLanguage(string) and GetAvailableLanguages.
 */
using System;
using System.Collections.Generic;
using OBDALIA.Mobile.Interfaces;

namespace WELROFEN.Translation
{
    public static class Core
    {
        private static string _baseDirectory;

        /// <summary>
        /// Gets or sets the base directory.
        /// </summary>
        public static string BaseDirectory
        {
            get
            {
                // A null or empty value, including one assigned through the setter, falls back to
                // AppDomain.CurrentDomain.BaseDirectory on the next read.
                if (string.IsNullOrEmpty(_baseDirectory))
                {
                    _baseDirectory = AppDomain.CurrentDomain.BaseDirectory;
                }

                return _baseDirectory;
            }
            set => _baseDirectory = value;
        }

        public static LanguageDictionary LoadLanguage(string language)
        {
            return LoadLanguage(language, BaseDirectory);
        }

        /// <summary>
        /// Pfad angeben!, 
        /// </summary>
        /// <param name="language">deutsch</param>
        /// <exception cref="System.Exception">Language file could not be found ( Sprache" + language + ").xml )</exception>
        public static LanguageDictionary LoadLanguage(string language, string path)
        {
            LanguageDictionary retVal = null;
            // The key comes from the name before uppercasing; GetLanguage ignores case and maps
            // unknown names to English, e.g. "Ital" gives Italian.
            var lang = language.GetLanguage();
            using (var dataSet = new System.Data.DataSet())
            {
                language = language.ToUpper();
                // E.g. "Deutsch" becomes SpracheDEUTSCH.xml.
                var filename = "Sprache" + language + ".xml";

                // The system's directory separator ends the path.
                if (!path.EndsWith(System.IO.Path.DirectorySeparatorChar))
                {
                    path += System.IO.Path.DirectorySeparatorChar;
                }

                // DTDs are prohibited and no resolver is set, so the reader fetches no external
                // entities; a missing file throws from XmlReader.Create.
                using (var reader = System.Xml.XmlReader.Create(path + filename, new System.Xml.XmlReaderSettings { DtdProcessing = System.Xml.DtdProcessing.Prohibit, XmlResolver = null }))
                {
                    dataSet.ReadXml(reader);
                }

                // A file that gives ReadXml no table data leaves Tables empty, and that case is
                // reported as a missing language file.
                if (dataSet == null || dataSet.Tables.Count < 1)
                {
                    throw new Exception("Language file could not be found ( " + filename + " )");
                }

                var dictionary = new Dictionary<long, string>();
                // Only the first table is read, and only when it has both NUMMER and TEXT columns;
                // otherwise the language gets an empty dictionary.
                if (dataSet.Tables[0].Columns.Contains("NUMMER") && dataSet.Tables[0].Columns.Contains("TEXT"))
                {
                    foreach (System.Data.DataRow dr in dataSet.Tables[0].Rows)
                    {
                        int key = 0;
                        // The empty catch skips rows whose NUMMER is not an int or repeats an
                        // earlier number, so the first text for each number wins.
                        try
                        {
                            key = Convert.ToInt32(dr["NUMMER"]);
                            dictionary.Add(key, dr["TEXT"].ToString());
                        }
                        catch { }
                    }
                }
                retVal = new LanguageDictionary(lang, dictionary);
            }
            return retVal;
        }

        /// <summary>
        /// Alle verfügbaren Sprachen im Basisverzeichnis ermitteln
        /// </summary>
        public static List<string> GetAvailableLanguages()
        {
            var languages = new List<string>();
            var di = new System.IO.DirectoryInfo(BaseDirectory);
            foreach (System.IO.FileInfo fi in di.GetFiles("Sprache*.xml"))
            {
                // Drops the 7 characters of "Sprache" and everything from the first dot onward,
                // e.g. SpracheFRANZ.xml gives "FRANZ", which GetLanguage accepts.
                languages.Add(fi.Name.Substring(7, fi.Name.IndexOf(value: ".") - 7));
            }
            return languages;
        }

        /// <summary>
        /// <dllnr:264121011{NAME==asdf}>
        /// </summary>
        public static string CreateLanguageIndependentText(int dllNr, params Replacement[] replacements)
        {
            string retVal = null;
            // Zero or negative numbers give null. E.g. 42 with NAME=Anna gives
            // <dllnr:42{NAME==Anna}>; LanguageDictionary's pattern matches only keys made of
            // uppercase letters and values without '}'.
            if (dllNr > 0)
            {
                retVal = "<dllnr:" + dllNr.ToString();
                if (replacements != null && replacements.Length > 0)
                {
                    foreach (var replacement in replacements)
                    {
                        retVal += "{" + replacement.Key + "==" + replacement.Value + "}";
                    }
                }
                retVal += ">";
            }
            return retVal;
        }

        public static string CreateLanguageIndependentText(int dllNr, List<Replacement> replacements)
        {
            // A null list is treated as no replacements.
            return replacements != null
                ? CreateLanguageIndependentText(dllNr, replacements.ToArray())
                : CreateLanguageIndependentText(dllNr, Array.Empty<Replacement>());
        }
    }
}
