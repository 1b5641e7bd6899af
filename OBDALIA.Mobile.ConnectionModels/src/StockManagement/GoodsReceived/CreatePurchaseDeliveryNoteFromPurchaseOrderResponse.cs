/*
 * Reply holding the purchase order number, the supplier number and name, and the new purchase
 * delivery note number; every member is nullable or a string.
 */
namespace OBDALIA.Mobile.ConnectionModels.Models.Areas.StockManagement.GoodsReceived
{
    using System.Runtime.Serialization;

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
