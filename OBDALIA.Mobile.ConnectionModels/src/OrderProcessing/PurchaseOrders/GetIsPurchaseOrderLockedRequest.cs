/*
 * Asks whether a purchase order is locked, identified by its required, non-nullable number.
 */
using System.Runtime.Serialization;

namespace OBDALIA.Mobile.ConnectionModels.Models.Areas.OrderProcessing.PurchaseOrders
{
    [DataContract]
    public class GetIsPurchaseOrderLockedRequest : ServiceRequest
    {
        [DataMember]
        public long PurchaseOrderNumber { get; set; }
    }
}
