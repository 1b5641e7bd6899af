using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using OBDALIA.Mobile.Auxiliary.Helper;
using OBDALIA.Mobile.Interfaces;
using Microsoft.AspNetCore.Mvc.ModelBinding.Metadata;
using Microsoft.AspNetCore.Mvc.ViewFeatures;

namespace OBDALIA.Mobile.ViewModels.Attributes
{
    public static class DisplayTranslatedHelper
    {
        public static void AssignDisplayNameData<T>(this T o, ITCGlobalFunctions gf, ViewDataDictionary viewData, LocalisationParameter parameter, bool translateToPlain = true)
        {
            // Other metadata implementations are skipped and their attributes stay untranslated.
            if (viewData.ModelMetadata is DefaultModelMetadata m)
            {
                foreach (var a in m.Attributes.Attributes)
                {
                    if (a is DisplayTranslatedAttribute d)
                    {
                        // Attribute instances are shared through the metadata, so these values are
                        // overwritten on each call and are not isolated per request.
                        d.GlobalFunctions = gf;
                        d.TranslateToPlain = translateToPlain;
                        d.Theme = parameter.Theme;
                        d.View = parameter.Viewname;
                        d.Area = parameter.Area;
                        d.SubLanguage = parameter.SubLanguage;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Ein spezielles Attribut für Entwickler, welches direkt einen Übersetzungscode erwartet.
    /// Das Attribut überträgt aus historischen Gründen gegenüber der Basisklasse den Wert DisplayTranslatedAttribute.TranslateToPlain = true.
    /// </summary>
    public class DisplayTranslatedPlainAttribute : DisplayTranslatedAttribute
    {
        /// <summary>
        /// Always passes translateToPlain as true.
        /// </summary>
        public DisplayTranslatedPlainAttribute(long code, string defaultText = "") : base(code, defaultText, true)
        {
        }
    }

    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Event | AttributeTargets.Class | AttributeTargets.Field | AttributeTargets.Enum | AttributeTargets.Property)]
    public class DisplayTranslatedAttribute : DisplayNameAttribute
    {
        /// <summary>
        /// Wenn sprachabhängige Anzeigenamen für Modelle benötigt werden, muss im Constructor des Views der ViewModelTranslator aufgerufen werden.
        /// </summary>
        public ITCGlobalFunctions GlobalFunctions { get; set; }

        public long TranslateCode;
        public string DefaultText;
        public bool TranslateToPlain;

        public string Theme;
        public string View;
        public string Area;
        public string SubLanguage;

        public DisplayTranslatedAttribute(long code, string defaultText = "", bool translateToPlain = false)
        {
            this.DefaultText = defaultText;
            this.TranslateCode = code;
            this.TranslateToPlain = translateToPlain;
        }

        /// <summary>
        /// Falls back to DefaultText when no language code is set or the code is 0, without
        /// touching the translation cache.
        /// </summary>
        public override string DisplayName
        {
            get
            {
                var res = this.DefaultText;
                var lang = LanguageHelper.GetLanguageCode();

                if (!string.IsNullOrWhiteSpace(lang) && this.TranslateCode != 0)
                {
                    var cache = WELROFEN.Translation.Cache.Current;
                    // The last argument is the inverse of TranslateToPlain.
                    res = cache.Translate(this.GlobalFunctions, this.TranslateCode, res, new LocalisationParameter { Viewname = this.View, Area = this.Area, Language = WELROFEN.Translation.LanguageHelper.GetLanguage(lang), SubLanguage = this.SubLanguage, Theme = this.Theme }, !this.TranslateToPlain);
                }

                return res;
            }
        }
    }
}
