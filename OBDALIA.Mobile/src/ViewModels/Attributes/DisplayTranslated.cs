using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Threading;
using OBDALIA.Mobile.Auxiliary.Helper;
using OBDALIA.Mobile.Interfaces;
using Microsoft.AspNetCore.Mvc.ModelBinding.Metadata;
using Microsoft.AspNetCore.Mvc.ViewFeatures;

namespace OBDALIA.Mobile.ViewModels.Attributes
{
    public static class DisplayTranslatedHelper
    {
        public static void AssignDisplayNameData<T>(this T model, ITCGlobalFunctions globalFunctions, ViewDataDictionary viewData, LocalisationParameter parameter, bool translateToPlain = true)
        {
            // Other metadata implementations are skipped and their attributes stay untranslated.
            if (viewData.ModelMetadata is DefaultModelMetadata m)
            {
                foreach (var a in m.Attributes.Attributes)
                {
                    if (a is DisplayTranslatedAttribute d)
                    {
                        // Attribute instances are shared through the metadata; the attribute keeps
                        // these values per request (per async flow), so parallel requests keep their own.
                        d.GlobalFunctions = globalFunctions;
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
        public ITCGlobalFunctions GlobalFunctions { get => _globalFunctions.Value; set => _globalFunctions.Value = value; }

        public long TranslateCode;
        public string DefaultText;
        public bool TranslateToPlain { get => _translateToPlain.Value ?? _defaultTranslateToPlain; set => _translateToPlain.Value = value; }

        public string Theme { get => _theme.Value; set => _theme.Value = value; }
        public string View { get => _view.Value; set => _view.Value = value; }
        public string Area { get => _area.Value; set => _area.Value = value; }
        public string SubLanguage { get => _subLanguage.Value; set => _subLanguage.Value = value; }

        // Die Instanz wird über die Metadaten von allen Anfragen geteilt, daher liegen die Werte einer Anfrage in AsyncLocals.
        private readonly AsyncLocal<ITCGlobalFunctions> _globalFunctions = new AsyncLocal<ITCGlobalFunctions>();
        private readonly AsyncLocal<bool?> _translateToPlain = new AsyncLocal<bool?>();
        private readonly bool _defaultTranslateToPlain;
        private readonly AsyncLocal<string> _theme = new AsyncLocal<string>(), _view = new AsyncLocal<string>(), _area = new AsyncLocal<string>(), _subLanguage = new AsyncLocal<string>();

        public DisplayTranslatedAttribute(long code, string defaultText = "", bool translateToPlain = false)
        {
            this.DefaultText = defaultText;
            this.TranslateCode = code;
            this._defaultTranslateToPlain = translateToPlain;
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
