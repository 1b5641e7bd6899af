/*
 * Request to add one picked item to a delivery proposal. It names the item, its quantity and unit,
 * the stock and location the item is withdrawn from, and the consignment stock and location it
 * goes to. The response carries a stock transfer note number.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using OBDALIA.Mobile.ConnectionModels.Models.Areas.MasterData.Items;

namespace OBDALIA.Mobile.ConnectionModels.Models.Areas.OrderProcessing.Consignment
{
    [DataContract]
    public class AddDeliveryProposalPickedItemRequest : ServiceRequest
    {
        [DataMember]
        public long? DeliveryProposalNumber { get; set; }

        [DataMember]
        public string ItemNumber { get; set; }

        [DataMember]
        public decimal? Quantity { get; set; }

        [DataMember]
        public string QuantityUnit { get; set; }

        [DataMember]
        public long? WithdrawalStockNumber { get; set; }

        [DataMember]
        public string WithdrawalStockLocationName { get; set; }

        [DataMember]
        public long? ConsignmentStockNumber { get; set; }

        [DataMember]
        public string ConsignmentStockLocationName { get; set; }

        /// <summary>
        /// SerialLotQuantity comes from the master data items namespace, the same type that
        /// purchase delivery note items use.
        /// </summary>
        [DataMember]
        public List<SerialLotQuantity> SerialLotQuantities { get; set; }

        [DataMember]
        public long? ParentPackingEmptiesInx { get; set; }

        [DataMember]
        public bool AutoAssignLotFifo { get; set; }
    }
}
