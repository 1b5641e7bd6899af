/*
 * Data contract asking for goods receipt data of one purchase order, given by its non-nullable
 * number.
 */
namespace OBDALIA.Mobile.ConnectionModels.Models.Areas.StockManagement.GoodsReceived
{
    using System.Runtime.Serialization;

    [DataContract]
    public class GetGoodsReceivedPurchaseOrderRequest : ServiceRequest
    {
        [DataMember]
        public long PurchaseOrderNumber { get; set; }
    }
}
