/*
 * Carries one barcode scan of an item and the fields decoded from it. The visible Barcode box uses
 * the TextboxWithBarcode template, with auto submit and an extra submit button. Scan parts such as
 * item number, lot, serial number and quantity are tagged with GS1 and Garletix codes that reach
 * the page as numeric data attributes. Derived classes call ResetBarcodeData to clear everything
 * before a new scan.
 */
using System;
using OBDALIA.Mobile.ViewModels.Attributes;
using OBDALIA.Mobile.ViewModels.Models.MasterData.Items;

namespace OBDALIA.Mobile.ViewModels.Models.Global
{
    public class ItemBarcodeScanModel : BaseModel
    {
        private string _Barcode;

        [Scanable(autoSubmit: true, AdditionalSubmitButton = true)]
        [DisplayTranslated(13581, "Artikel - Barcode")]
        [NotHiddenInput]
        public string Barcode
        {
            get => _Barcode;
            set => _Barcode = value;
        }

        [HiddenInput]
        public string GS1 { get; set; }

        /// <summary>
        /// Each scan target carries both a GS1 and a Garletix code, emitted as data-gs1 and
        /// data-britetor so the client can route decoded barcode parts to this field.
        /// </summary>
        [GS1(GS1Attribute.GS1Type.ItemNumber)]
        [GarletixBarcode(GarletixBarcodeAttribute.GarletixBarcodeType.ItemNumber)]
        [HiddenInput]
        public string ItemNumber { get; set; }

        [HiddenInput]
        public SearchedItemModel SelectedItem { get; set; }

        /// <summary>
        /// These tags emit data-britetor="30" and data-gs1="10", so the two code schemes use
        /// different numbers for the same lot field.
        /// </summary>
        [GarletixBarcode(GarletixBarcodeAttribute.GarletixBarcodeType.LotNumber)]
        [GS1(GS1Attribute.GS1Type.BatchOrLotNumber)]
        [HiddenInput]
        public string LotNumber { get; set; }

        [GS1(GS1Attribute.GS1Type.SerialNumber)]
        [GarletixBarcode(GarletixBarcodeAttribute.GarletixBarcodeType.SerialNumber)]
        [HiddenInput]
        public string SerialNumber { get; set; }

        /// <summary>
        /// Unlike the other scan parts, Quantity is not marked hidden and has a translated label,
        /// so the user sees and can edit it.
        /// </summary>
        [GS1(GS1Attribute.GS1Type.Quantity)]
        [GarletixBarcode(GarletixBarcodeAttribute.GarletixBarcodeType.Quantity)]
        [DisplayTranslated(9, "Menge")]
        public decimal? Quantity { get; set; }

        /// <summary>
        /// Reinforced.Typings emits this DateTime? as a string in the generated TypeScript;
        /// ExpirationDate below does the same.
        /// </summary>
        [Reinforced.Typings.Attributes.TsProperty(Type = "string")]
        [HiddenInput]
        public DateTime? ManufacturingDate { get; set; }

        [Reinforced.Typings.Attributes.TsProperty(Type = "string")]
        [HiddenInput]
        public DateTime? ExpirationDate { get; set; }

        [HiddenInput]
        public string Description { get; set; }

        [HiddenInput]
        public string KanbanArea { get; set; }

        [HiddenInput]
        public string Link { get; set; }

        [HiddenInput]
        public string PackagingUnit { get; set; }

        [HiddenInput]
        public decimal? RefillTimeHours { get; set; }

        /// <summary>
        /// Clears every property of this class, including the selected item. It writes the Barcode
        /// backing field directly, which here has the same effect as the setter.
        /// </summary>
        protected void ResetBarcodeData()
        {
            _Barcode = null;
            SelectedItem = null;
            GS1 = null;
            ItemNumber = null;
            LotNumber = null;
            SerialNumber = null;
            Quantity = null;
            ManufacturingDate = null;
            ExpirationDate = null;
            Description = null;
            KanbanArea = null;
            Link = null;
            PackagingUnit = null;
            RefillTimeHours = null;
        }
    }
}
