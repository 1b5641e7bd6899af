using System.Collections.Generic;
using OBDALIA.Mobile.ConnectionModels.Models.Areas.MasterData.Items;
using OBDALIA.Mobile.ConnectionModels.Models.Areas.StockManagement.StockTransfer;

namespace OBDALIA.Mobile.ConnectionModels.Models.Areas.Production.AssemblyOrders
{
    /// <summary>
    /// Represents an item consumed for an assembly order
    /// </summary>
    public class ConsumedItem
    {
        /// <summary>
        /// The amount consumed
        /// </summary>
        public decimal Quantity { get; set; }

        /// <summary>
        /// List of serial and lot numbers (and respective quantities) consumed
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
    }
}
