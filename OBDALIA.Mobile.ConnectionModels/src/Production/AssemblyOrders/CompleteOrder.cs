/*
 * Defines the request and response for completing an assembly order. The request carries a
 * position key rather than an order key, and the response reports OrderCompleted.
 */
using System.Runtime.Serialization;
using OBDALIA.Mobile.ConnectionModels;

namespace OBDALIA.Mobile.ConnectionModels.Models.Areas.Production.AssemblyOrders
{
    [DataContract]
    public class CompleteOrderRequest : ServiceRequest
    {
        [DataMember]
        public long AssemblyOrderPositionInx { get; set; }
    }

    [DataContract]
    public class CompleteOrderResponse : ServiceResponse
    {
        [DataMember]
        public bool OrderCompleted { get; set; }
    }
}
