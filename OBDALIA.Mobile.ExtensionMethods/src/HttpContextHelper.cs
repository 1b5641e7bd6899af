/*
 * Keeps per-request state in HttpContext.Items under fixed string keys: a functions object, plus
 * localisation values for area, database, theme, language, sub-language and view. Each setter
 * overwrites its key and the matching getter reads the same key back, so a getter only sees what a
 * setter wrote earlier in the same request. GetLocalisationParameter bundles most of these values
 * into one object, so the setters must run before it is called.
 */
using Microsoft.AspNetCore.Http;
using OBDALIA.Mobile.Interfaces;

namespace OBDALIA.Mobile.ExtensionMethods
{
    public static class HttpContextHelper
    {
        public static void SetFunctions(this HttpContext ctxt, ITCFunctions functions)
        {
            // The key must match the one Functions reads, and IHtmlHelperHelper.GlobalFunctions
            // reaches this object through Functions, so renaming the key in only one place makes
            // those reads return null.
            ctxt.Items["Functions"] = functions;
        }

        public static ITCFunctions Functions(this HttpContext ctxt)
        {
            // The as cast yields null when nothing was stored or the stored value does not
            // implement ITCFunctions.
            return ctxt.Items["Functions"] as ITCFunctions;
        }

        /// <summary>
        /// Items lasts one request; these string getters return null when the key is unset or holds
        /// a non-string.
        /// </summary>
        public static string CurrentArea(this HttpContext ctxt)
        {
            return ctxt.Items["LocalisationArea"] as string;
        }

        public static void SetCurrentArea(this HttpContext ctxt, string area)
        {
            // Each call replaces the previous value, so the last call in the request wins.
            ctxt.Items["LocalisationArea"] = area;
        }

        public static string CurrentDatabase(this HttpContext ctxt)
        {
            return ctxt.Items["LocalisationDatabase"] as string;
        }

        public static void SetCurrentDatabase(this HttpContext ctxt, string database)
        {
            ctxt.Items["LocalisationDatabase"] = database;
        }

        public static string CurrentTheme(this HttpContext ctxt)
        {
            return ctxt.Items["LocalisationTheme"] as string;
        }

        public static void SetCurrentTheme(this HttpContext ctxt, string theme)
        {
            ctxt.Items["LocalisationTheme"] = theme;
        }

        public static Language CurrentLanguage(this HttpContext ctxt)
        {
            // Direct cast, unlike the string getters: a stored value that is not a Language throws
            // InvalidCastException.
            return (Language) ctxt.Items["LocalisationLanguage"];
        }

        public static void SetCurrentLanguage(this HttpContext ctxt, Language language)
        {
            ctxt.Items["LocalisationLanguage"] = language;
        }

        public static string CurrentSubLanguage(this HttpContext ctxt)
        {
            return ctxt.Items["LocalisationSubLanguage"] as string;
        }
        public static void SetCurrentSubLanguage(this HttpContext ctxt, string subLanguage)
        {
            ctxt.Items["LocalisationSubLanguage"] = subLanguage;
        }

        public static string CurrentView(this HttpContext ctxt)
        {
            return ctxt.Items["LocalisationView"] as string;
        }

        public static void SetCurrentView(this HttpContext ctxt, string viewname)
        {
            ctxt.Items["LocalisationView"] = viewname;
        }

        /// <summary>
        /// Database is not carried over, and CurrentLanguage's cast rule applies here too.
        /// </summary>
        public static LocalisationParameter GetLocalisationParameter(this HttpContext ctxt)
        {
            // For example, if only SetCurrentArea("x") ran, the result has Area "x" and null in
            // SubLanguage, Theme and Viewname.
            return new LocalisationParameter
            {
                Area = ctxt.CurrentArea(), Language = ctxt.CurrentLanguage(), SubLanguage = ctxt.CurrentSubLanguage(), Theme = ctxt.CurrentTheme(),
                Viewname = ctxt.CurrentView()
            };
        }
    }
}
