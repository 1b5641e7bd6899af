using System;
using System.ComponentModel.DataAnnotations;
using Microsoft.AspNetCore.Mvc.ModelBinding.Metadata;

namespace OBDALIA.Mobile.ViewModels.Attributes
{
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class ScanableAttribute : UIHintAttribute
    {
        public string Separator { get; private set; }
        public string AdditionalFields { get; private set; }
        public bool AutoSubmit { get; private set; }

        /// <summary>
        /// Settable by name, unlike the other options, which can only be set through the
        /// constructor.
        /// </summary>
        public bool AdditionalSubmitButton { get; set; }

        /// <summary>
        /// Das Textfeld um nach einem Barcode zu schauen, wird immer angezeigt, nur wenn 'showButtonToSubmitOnNoneScanners' auf 'true' steht, 
        /// wird der Button zum Absenden auch angezeigt, wenn weder mittels einer hardwarebasierten auch softwarebasierten Tastaturerkennung kein echter Barcodescanner erkannt wurde.
        /// </summary>
        public bool ShowButtonToSubmitOnNoneScanners { get; private set; }

        public ScanableAttribute(string separator = null, string additionalFields = null, bool autoSubmit = false, bool showButtonToSubmitOnNoneScanners = false) : base("TextboxWithBarcode")
        {
            this.Separator = separator;
            this.AdditionalFields = additionalFields;
            this.AutoSubmit = autoSubmit;
            this.ShowButtonToSubmitOnNoneScanners = showButtonToSubmitOnNoneScanners;
        }
    }
}
