using System.Collections.Generic;
using OBDALIA.Mobile.ConnectionModels.Models.Areas.MasterData.Items;
using OBDALIA.Mobile.ConnectionModels.Models.Areas.StockManagement.StockTransfer;

namespace OBDALIA.Mobile.ConnectionModels.Models.Areas.Production.AssemblyOrders
{
    /// <summary>
    /// Represents an item produced for an assembly order
    /// </summary>
    public class ProducedItem
    {
        /// <summary>
        /// The total amount produced
        /// </summary>
        public decimal Quantity { get; set; }

        /// <summary>
        /// List of serial and lot numbers (and respective quantities) produced
        /// </summary>
        public List<SerialLotQuantity> SerialLotQuantities { get; set; }

        /// <summary>
        /// The stock location to be used in stock posting
        /// </summary>
        public StockLocationBase TargetStockLocation { get; set; }

        /// <summary>
        /// If set the system does not perfom the stock posting after the consumption item is created
        /// </summary>
        public bool SkipStockPosting { get; set; }

        /// <summary>
        /// Consumption of additional items (not of the BOM)
        /// </summary>
        public List<AdditionalConsumptionQuantityItem> AdditionalConsumptionItems { get; set; }

        /// <summary>
        /// Booking Info
        /// </summary>
        public string BookingInfo { get; set; }
    }
}
