using System.Collections.Generic;
using System.Runtime.Serialization;
using OBDALIA.Mobile.ConnectionModels.Models.Areas.MasterData.Items;

#pragma warning disable 1591
#pragma warning disable SA1601

namespace OBDALIA.Mobile.ConnectionModels.Models.Areas.StockManagement.Inventory
{
    [DataContract]
    public class AddInventoryItemRequest : ServiceRequest
    {
        [DataMember]
        public string ItemNumber { get; set; }

        [DataMember]
        public long? StockNumber { get; set; }

        [DataMember]
        public string StockLocationName { get; set; }

        /// <summary>
        /// Quantity is not nullable, so an unset value is sent as 0, unlike the nullable number
        /// fields below.
        /// </summary>
        [DataMember]
        public decimal Quantity { get; set; }

        /// <summary>
        /// List of serial and lot numbers with quantity
        /// </summary>
        [DataMember]
        public List<SerialLotQuantity> SerialLotQuantities { get; set; }

        [DataMember]
        public long? CountListNumber { get; set; }

        [DataMember]
        public long? InventoryNumber { get; set; }

        [DataMember]
        public bool CreateNewNumber { get; set; }

        [DataMember]
        public InventoryMode? InventoryMode { get; set; }

        [DataMember]
        public bool AllowMultipleEntries { get; set; }

        [DataMember]
        public bool ResetDefaultStockLocation { get; set; }
    }

    [DataContract]
    public class AddInventoryItemResponse : ServiceResponse
    {
        [DataMember]
        public long? CountListNumber { get; set; }

        [DataMember]
        public long? InventoryNumber { get; set; }

        /// <summary>
        /// This field is nullable, so the response can leave the sum out entirely rather than
        /// report 0.
        /// </summary>
        [DataMember]
        public decimal? SumItemQuantity { get; set; }
    }
}
