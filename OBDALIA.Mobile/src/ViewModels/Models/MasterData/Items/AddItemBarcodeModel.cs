/*
 * Form input for linking a barcode to an item found by number and kept in SelectedItem. Only
 * Barcode is Required, so validation rejects a post without it, while unit and supplier may stay
 * empty.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using Microsoft.AspNetCore.Mvc.Rendering;
using OBDALIA.Mobile.ViewModels.Attributes;
using OBDALIA.Mobile.ViewModels.Models.Global;
using static OBDALIA.Mobile.ViewModels.Attributes.ComboBoxSelectorAttribute;

namespace OBDALIA.Mobile.ViewModels.Models.MasterData.Items
{
    public class AddItemBarcodeModel : BaseModel
    {
        [DisplayTranslated(11, "Artikelnummer")]
        public string ItemNumber { get; set; }
        public SearchedItemModel SelectedItem { get; set; }
        public List<SelectListItem> Suppliers { get; set; }
        public List<SelectListItem> QuantityUnits { get; set; }

        [Required]
        [DisplayTranslated(150, "EAN-Nummer")]
        public string Barcode { get; set; }

        /// <summary>
        /// The option list is found by its property name as a string, so QuantityUnits and
        /// Suppliers must be filled before rendering, and renaming them breaks the link.
        /// </summary>
        [ComboBoxSelector(SelectorType.Undefined, true, SelectListProperty = "QuantityUnits")]
        [DisplayTranslated(447, "Mengeneinheit")]
        public string QuantityUnit { get; set; }

        [ComboBoxSelector(SelectorType.Undefined, true, SelectListProperty = "Suppliers")]
        [DisplayTranslated(24, "Lieferantennummer")]
        public long? SupplierNumber { get; set; }
    }
}
