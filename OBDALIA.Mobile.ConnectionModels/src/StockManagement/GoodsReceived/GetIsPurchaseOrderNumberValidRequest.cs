/*
 * Data contract that sends a non-nullable purchase order number to be checked for existence.
 */
namespace OBDALIA.Mobile.ConnectionModels.Models.Areas.StockManagement.GoodsReceived
{
    using System.Runtime.Serialization;

    [DataContract]
    public class GetIsPurchaseOrderNumberValidRequest : ServiceRequest
    {
        [DataMember]
        public long PurchaseOrderNumber { get; set; }
    }
}
