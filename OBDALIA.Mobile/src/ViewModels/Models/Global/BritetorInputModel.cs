/*
 * Holds the settings for rendering one input field: its name, type, value, CSS classes, buttons on
 * either side, scan options and key actions. Defaults of "" on the string members keep
 * NameWithPrefix and similar joins from meeting null.
 */
using System;
using WELROFEN.Translation;
using OBDALIA.Mobile.Auxiliary.Helper;
using OBDALIA.Mobile.ViewModels.Attributes;
using Microsoft.AspNetCore.Mvc.Rendering;

namespace OBDALIA.Mobile.ViewModels.Models.Global
{
    public class BritetorInputModel : BaseModel
    {
        public string Prefix { get; set; } = "";

        public BritetorInputModel() { }

        /// <summary>
        /// The prefix and dot are added only when Prefix is not blank, and both parts are trimmed.
        /// For example, Prefix " Order " and Name "Item " give "Order.Item", while a blank Prefix
        /// gives just "Item". A null Name throws here.
        /// </summary>
        public string NameWithPrefix => (string.IsNullOrWhiteSpace(Prefix) ? "" : Prefix.Trim()) + (string.IsNullOrWhiteSpace(Prefix) ? "" : ".") + Name.Trim();

        public bool ShowScanButton { get; set; }

        public ScanableAttribute ScanAttributes { get; set; }

        public bool AutoFocus { get; set; }

        public bool Disabled { get; set; }

        public long TranslateCode { get; set; }

        public string DefaultText { get; set; }

        public string ValidationType { get; set; }

        // Anpassungen in Groß- / Kleinschreibung müssen auch in der britetorInput.ts angepasst werden!
        public enum InputEnum
        {
            [StringValue("checkbox")]
            Boolean = 0,

            [StringValue("text")]
            Text = 1,

            [StringValue("textarea")]
            TextArea = 2,

            /// <summary>
            /// Hidden and Number take 3 and 4 implicitly after TextArea = 2. The strings are HTML
            /// input types, except "textarea", which is an element name.
            /// </summary>
            [StringValue("hidden")]
            Hidden,

            [StringValue("number")]
            Number,
        }

        public string CssClasses { get; set; } = "";

        public string Name { get; set; } = "";

        public InputEnum InputType { get; set; } = InputEnum.Text;

        public string AdditionalAttributes { get; set; } = "";

        public string ID { get; set; } = "";

        public string Value { get; set; } = "";

        public ButtonModel RightButton { get; set; }

        public ButtonModel LeftButton { get; set; }

        public bool ClickOnEnter { get; set; }

        public string EnterAction { get; set; }

        public string LeaveAction { get; set; }
    }
}
