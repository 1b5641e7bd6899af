/*
 * Filters purchase orders by item, supplier and stock. Each filter is a string or a nullable
 * number, so any of them can be left unset.
 */
using System.Runtime.Serialization;

namespace OBDALIA.Mobile.ConnectionModels.Models.Areas.OrderProcessing.PurchaseOrders
{
    [DataContract]
    public class GetPurchaseOrdersRequest : ServiceRequest
    {
        [DataMember]
        public string ItemNumber { get; set; }

        [DataMember]
        public long? SupplierNumber { get; set; }

        [DataMember]
        public long? StockNumber { get; set; }
    }
}
