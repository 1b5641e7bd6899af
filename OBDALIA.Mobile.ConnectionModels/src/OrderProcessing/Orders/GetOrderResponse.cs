/*
 * Returns one full order; the DTO. prefix is needed because this namespace declares its own Order.
 */
using System.Runtime.Serialization;

namespace OBDALIA.Mobile.ConnectionModels.Models.Areas.OrderProcessing.Orders
{
    [DataContract]
    public class GetOrderResponse : ServiceResponse
    {
        [DataMember]
        public DTO.Order Order { get; set; }
    }
}
