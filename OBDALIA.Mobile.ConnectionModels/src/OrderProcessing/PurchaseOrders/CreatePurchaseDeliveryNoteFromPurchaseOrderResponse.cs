/*
 * Result of creating a delivery note from a purchase order. It returns the purchase order number,
 * the supplier number and name, and the delivery note number, all of them nullable.
 */
using System.Runtime.Serialization;

namespace OBDALIA.Mobile.ConnectionModels.Models.Areas.OrderProcessing.PurchaseOrders
{
    [DataContract]
    public class CreatePurchaseDeliveryNoteFromPurchaseOrderResponse : ServiceResponse
    {
        [DataMember]
        public long? PurchaseOrderNumber { get; set; }

        [DataMember]
        public long? SupplierNumber { get; set; }

        [DataMember]
        public string SupplierName { get; set; }

        [DataMember]
        public long? PurchaseDeliveryNoteNumber { get; set; }
    }
}
