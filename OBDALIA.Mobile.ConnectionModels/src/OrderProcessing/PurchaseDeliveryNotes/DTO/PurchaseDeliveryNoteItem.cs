/*
 * One purchase delivery note line, used by the add, add-or-update and finish requests. StockNumber
 * and Quantity are non-nullable and default to 0 if unset, while location, special price, label
 * count and both index fields can be null.
 */
using System.Collections.Generic;
using OBDALIA.Mobile.ConnectionModels.Models.Areas.MasterData.Items;

namespace OBDALIA.Mobile.ConnectionModels.Models.Areas.OrderProcessing.PurchaseDeliveryNotes.DTO
{
    public class PurchaseDeliveryNoteItem
    {
        public long? Weposinx { get; set; }
        public long? Beposinx { get; set; }
        public string ItemNumber { get; set; }
        public long StockNumber { get; set; }
        public long? StockLocationNumber { get; set; }
        public string StockLocationName { get; set; }
        public decimal Quantity { get; set; }
        public string QuantityUnit { get; set; }
        public decimal? SpecialPurchasePrice { get; set; }
        public List<SerialLotQuantity> SerialLotQuantities { get; set; }
        public int? PrintItemLabelCount { get; set; }
        public string CountryOfOrigin { get; set; }
    }
}
