/*
 * Reply whose PurchaseOrderNumberExists flag says whether the requested purchase order number was
 * found.
 */
using System.Runtime.Serialization;

namespace OBDALIA.Mobile.ConnectionModels.Models.Areas.OrderProcessing.PurchaseOrders
{
    [DataContract]
    public class GetIsPurchaseOrderNumberValidResponse : ServiceResponse
    {
        [DataMember]
        public bool PurchaseOrderNumberExists { get; set; }
    }
}
