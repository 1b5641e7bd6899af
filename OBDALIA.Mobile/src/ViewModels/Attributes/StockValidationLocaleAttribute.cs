using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.ModelBinding;
using Microsoft.AspNetCore.Mvc.ModelBinding.Validation;
using Microsoft.AspNetCore.Mvc.Rendering;
using OBDALIA.Mobile.Interfaces;

// Jedes Attribut muss in "ValidationHandler.cs" registriert werden.

namespace OBDALIA.Mobile.ViewModels.Attributes
{
    /// <summary>
    /// Dieses Attribut überprüft, ob die Eingabe in einem Textfeld der Disposition entspricht, und ignoriert dabei ggf. Warnungen auf der nächsten Buchung.
    /// Tagname: "data-v-stockvalidation[...]"
    /// </summary>
    public class StockValidationLocaleAttribute : Attribute, IClientModelValidator
    {
        /// <summary>
        /// The type name is what gets emitted in data-val-stockvalidation-type, so renaming a
        /// member changes the client contract.
        /// </summary>
        public enum StockValidationType
        {
            /// <summary>
            /// Entspricht der Eingabe ein Lagerplatz?
            /// </summary>
            StockNumber = 1,

            /// <summary>
            /// Entspricht der Eingabe ein Lagerortname
            /// </summary>
            StockLocationName
        }

        /// <summary>
        /// Der Dispositionstyp wird berücksichtigt. Es zählen folgende Typen als Ausgang: Verbrauch, Verkauf, Entnahme und Umlagerung.
        /// </summary>
        public BookingDirection BookingDirection { get; set; }

        /// <summary>
        /// Diese explizit zu überprüfende Eigenschaft werden <b>nur</b> gegen einen Erstbuchungsmangel validiert.
        /// </summary>
        public List<string> DependentProperties { get; set; }

        /// <summary>
        /// Der zu validierende Dispositionstyp. (StockNumber, StockLocationName)
        /// </summary>
        public StockValidationType ValidationType { get; set; }

        /// <summary>
        /// BookingDirection keeps its default value and DependentProperties stays null.
        /// </summary>
        public StockValidationLocaleAttribute(StockValidationType validationType)
        {
            this.ValidationType = validationType;
        }

        public StockValidationLocaleAttribute(StockValidationType validationType, params string[] dependentProperties)
        {
            // A null params array leaves DependentProperties null, which the id builder treats as
            // having no dependencies.
            this.DependentProperties = dependentProperties?.ToList();
            this.ValidationType = validationType;
        }

        public StockValidationLocaleAttribute(StockValidationType validationType, BookingDirection bookingDirection, params string[] dependentProperties)
        {
            this.DependentProperties = dependentProperties?.ToList();
            this.ValidationType = validationType;
            this.BookingDirection = bookingDirection;
        }

        private List<string> BuildDependentPropertyIds(ModelMetadata metadata, ViewContext viewContext)
        {
            var dependentPropertyIds = new List<string>();

            if (this.DependentProperties != null)
            {
                foreach (var dependentProperty in this.DependentProperties)
                {
                    // Hole den FullHtmlFieldName meiner abhängigen Eigenschaft.
                    // Beispiel: SourceStockLocationName_Locale.StockName => "SourceStockLocationName_Locale_StockName"
                    var dependentPropertyId = viewContext.ViewData.TemplateInfo.GetFullHtmlFieldName(dependentProperty)?.Replace(".", "_");

                    // Schneide vom String den Anfang (meiner Eigenschaften: "StockNumner_Locale_" / "StockLocationName_Locale_") weg und nutze nur die Eigenschaft
                    // Beispiel: "SourceStockLocationName_Locale_StockName" => "StockName"
                    var prefix = metadata.PropertyName + "_";

                    // If the field name cannot be resolved, dependentPropertyId is null and this
                    // check throws.
                    if (dependentPropertyId.StartsWith(prefix))
                    {
                        dependentPropertyId = dependentPropertyId.Substring(prefix.Length);
                    }

                    dependentPropertyIds.Add(dependentPropertyId);
                }
            }

            return dependentPropertyIds;
        }

        public void AddValidation(ClientModelValidationContext context)
        {
            // ActionContext is a ViewContext only while a view is rendering; otherwise null is
            // passed on.
            var dependentFields = BuildDependentPropertyIds(context.ModelMetadata, context.ActionContext as ViewContext);

            MergeAttribute(context.Attributes, "data-val", "true");
            MergeAttribute(context.Attributes, "data-val-stockvalidation", "Fehler");
            // Enums are emitted by name, not by number, unlike the GS1 and Garletix codes.
            MergeAttribute(context.Attributes, "data-val-stockvalidation-type", this.ValidationType.ToString());
            MergeAttribute(context.Attributes, "data-val-stockvalidation-bookingdirection", this.BookingDirection.ToString());

            // All dependent fields share the one key, joined by commas, so every one reaches the page.
            if (dependentFields.Count > 0)
            {
                MergeAttribute(context.Attributes, "data-val-stockvalidation-dependentproperty", string.Join(",", dependentFields));
            }
        }

        private static bool MergeAttribute(IDictionary<string, string> attributes, string key, string value)
        {
            if (attributes.ContainsKey(key))
            {
                return false;
            }

            attributes.Add(key, value);

            return true;
        }
    }
}
