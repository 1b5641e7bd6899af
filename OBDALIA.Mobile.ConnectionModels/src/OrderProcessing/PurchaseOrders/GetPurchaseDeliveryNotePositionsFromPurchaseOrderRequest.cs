/*
 * Asks for the delivery note positions of one purchase order; the order number is nullable.
 */
using System.Runtime.Serialization;

namespace OBDALIA.Mobile.ConnectionModels.Models.Areas.OrderProcessing.PurchaseOrders
{
    [DataContract]
    public class GetPurchaseDeliveryNotePositionsFromPurchaseOrderRequest : ServiceRequest
    {
        [DataMember]
        public long? PurchaseOrderNumber { get; set; }
    }
}
