/*
 * Serialized request naming a purchase order together with the supplier's own delivery note number
 * and date; all three may be left null.
 */
namespace OBDALIA.Mobile.ConnectionModels.Models.Areas.StockManagement.GoodsReceived
{
    using System;
    using System.Runtime.Serialization;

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
