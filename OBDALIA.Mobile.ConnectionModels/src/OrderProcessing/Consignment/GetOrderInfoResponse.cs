/*
 * Reply listing OrderInfo entries, each with an order number, OrderInx, and delivery and shipping
 * text.
 */
namespace OBDALIA.Mobile.ConnectionModels.Models.Areas.OrderProcessing.Consignment
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    [DataContract]
    public class GetOrderInfoResponse : ServiceResponse
    {
        [DataMember]
        public List<OrderInfo> Orders { get; set; }
    }
}
