/*
 * Reply that returns an IsLocked flag together with the GoodsReceivedPurchaseOrderData summary, so
 * the caller gets the lock state and the order data at once.
 */
namespace OBDALIA.Mobile.ConnectionModels.Models.Areas.StockManagement.GoodsReceived
{
    using DTO;
    using System.Runtime.Serialization;

    [DataContract]
    public class GetGoodsReceivedPurchaseOrderResponse : ServiceResponse
    {
        [DataMember]
        public bool IsLocked { get; set; }

        [DataMember]
        public GoodsReceivedPurchaseOrderData PurchaseOrderData { get; set; }
    }
}
