using System;
using Microsoft.AspNetCore.Mvc.ModelBinding.Validation;

// Jedes Attribut muss in "ValidationHandler.cs" registriert werden.

namespace OBDALIA.Mobile.ViewModels.Attributes
{
    /// <summary>
    /// Dieses Attribut hängt die Garletix-Code-Id dem Html-Tag als "data"-Attribut an.
    /// Tagname: "data-britetor"
    /// </summary>
    public class GarletixBarcodeAttribute : Attribute, IClientModelValidator
    {
        /// <summary>
        /// Garletix-Code.
        /// </summary>
        public GarletixBarcodeType BarcodeType { get; set; }

        public GarletixBarcodeAttribute(GarletixBarcodeType barcodeType)
        {
            this.BarcodeType = barcodeType;
        }

        public void AddValidation(ClientModelValidationContext context)
        {
            // Reuses the first-wins merge from GS1Attribute, so an existing data-britetor key is never
            // overwritten.
            GS1Attribute.MergeAttribute(context.Attributes, "data-britetor", ((int)this.BarcodeType).ToString());
        }

        /// <summary>
        /// Values are grouped in tens by kind and sent as numbers; implicit members count up from
        /// each explicit start, e.g. GTIN is 11.
        /// </summary>
        public enum GarletixBarcodeType
        {
            SourceStockNumber = 1,
            SourceStockLocationNumber,
            SourceStockLocationName,
            TargetStockNumber,
            TargetStockLocationNumber,
            TargetStockLocationName,

            ItemNumber = 10,
            GTIN,
            CustomerItemNumber,

            Quantity = 20,
            QuantityUnit,

            LotNumber = 30,

            SerialNumber = 40,
            SerialNumberTo,
            SerialNumberTemplate,

            PurchaseOrderNumber = 50,
            PurchaseDeliveryNoteNumber
        }
    }
}
