/*
 * Defines the reject-items call. The request carries a nullable delivery note cost center and a
 * list of RejectItem entries. Each entry has an item number, a decimal quantity, an optional stock
 * and stock location and a booking text. The response adds no members of its own.
 */
using OBDALIA.Mobile.ConnectionModels;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace OBDALIA.Mobile.ConnectionModels.Models.Areas.Production.AssemblyOrders
{
    public class RejectItem
    {
        [DataMember]
        public string ItemNumber { get; set; }

		[DataMember]
		public decimal ProducedQuantity { get; set; }

        [DataMember]
        public long? StockNumber { get; set; }

		[DataMember]
		public long? StockLocationNumber { get; set; }

		[DataMember]
		public string BookingInfo { get; set; }
    }

    [DataContract]
    public class RejectItemsRequest: ServiceRequest
    {
        [DataMember]
        public long? DeliveryNoteCostCenter { get; set; }

        [DataMember]
        public List<RejectItem> RejectItems { get; set; }
    }

    [DataContract]
    public class RejectItemsResponse : ServiceResponse
    {
    }
}
