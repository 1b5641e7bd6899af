/*
 * Carries one basket line: item number and descriptions, quantity with unit and optional unit
 * factor, and stock place. Boolean flags with a parent index and parent factor describe follow-up
 * items. Unlike the other models here, it does not derive from BaseModel.
 */
using OBDALIA.Mobile.ViewModels.Attributes;

namespace OBDALIA.Mobile.ViewModels.Models.OrderProcessing.Basket
{
    public class BasketItemModel
    {
        /// <summary>
        /// Inx is nullable, like ParentInx, StockNumber and both factors, so a line may lack any of
        /// them.
        /// </summary>
        [DisplayTranslated(2844, "Index")]
        public long? Inx { get; set; }

        [DisplayTranslated(11, "Artikelnummer")]
        public string ItemNumber { get; set; }

        [DisplayTranslated(9, "Menge")]
        public decimal Quantity { get; set; }

        [DisplayTranslated(447, "Mengeneinheit")]
        public string QuantityUnit { get; set; }

        /// <summary>
        /// Has no display attribute, unlike the unit beside it.
        /// </summary>
        public decimal? QuantityUnitFactor { get; set; }

        [DisplayTranslated(21, "Bezeichnung 1")]
        public string ItemDescription1 { get; set; }

        [DisplayTranslated(22, "Bezeichnung 2")]
        public string ItemDescription2 { get; set; }

        [DisplayTranslated(23, "Bezeichnung 3")]
        public string ItemDescription3 { get; set; }

        [DisplayTranslated(4615, "Lagernummer")]
        public long? StockNumber { get; set; }

        [DisplayTranslated(980, "Lagerortname")]
        public string StockLocationName { get; set; }

        [DisplayTranslated(758, "Seriennummer")]
        private string _SerialNumber { get; set; }

        [DisplayTranslated(483, "Chargennummer")]
        private string _LotNumber { get; set; }
        /// <summary>
        /// These follow-up fields have no display attributes.
        /// </summary>
        public bool HasFollowUpItems { get; set; }
        public bool IsFollowUpItem { get; set; }
        public bool HoldFollowUpQuantity { get; set; }
        public bool IsFollowUpMandatory { get; set; }
        public decimal? ParentQuantityFactor { get; set; }
        public long? ParentInx { get; set; }
        public string DeleteUrl { get; set; }
    }
}
