/*
 * Asks for a purchase delivery note to be created from a purchase order, passing the supplier's
 * own delivery note number and an optional date.
 */
using System;
using System.Runtime.Serialization;

namespace OBDALIA.Mobile.ConnectionModels.Models.Areas.OrderProcessing.PurchaseOrders
{
    [DataContract]
    public class CreatePurchaseDeliveryNoteFromPurchaseOrderRequest : ServiceRequest
    {
        [DataMember]
        public long? PurchaseOrderNumber { get; set; }

        [DataMember]
        public string SupplierDeliveryNoteNumber { get; set; }

        [DataMember]
        public DateTime? SupplierDeliveryNoteDate { get; set; }
    }
}
