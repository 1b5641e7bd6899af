/*
 * Reply whose single flag reports whether the purchase order number exists; unlike the delivery
 * note check, it has no lock flag.
 */
namespace OBDALIA.Mobile.ConnectionModels.Models.Areas.StockManagement.GoodsReceived
{
    using System.Runtime.Serialization;

    [DataContract]
    public class GetIsPurchaseOrderNumberValidResponse : ServiceResponse
    {
        [DataMember]
        public bool PurchaseOrderNumberExists { get; set; }
    }
}
