/*
 * Asks for one order by its nullable number; the reply is GetOrderResponse with a DTO.Order.
 */
using System.Runtime.Serialization;

namespace OBDALIA.Mobile.ConnectionModels.Models.Areas.OrderProcessing.Orders
{
    [DataContract]
    public class GetOrderRequest : ServiceRequest
    {
        [DataMember]
        public long? OrderNumber { get; set; }
    }
}
