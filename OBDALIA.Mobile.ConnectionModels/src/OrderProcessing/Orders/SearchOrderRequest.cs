/*
 * Search input with an optional order number and a free search text, answered by
 * SearchOrderResponse.
 */
using System.Runtime.Serialization;

namespace OBDALIA.Mobile.ConnectionModels.Models.Areas.OrderProcessing.Orders
{
    [DataContract]
    public class SearchOrderRequest : ServiceRequest
    {
        [DataMember]
        public long? OrderNumber { get; set; }

        [DataMember]
        public string SearchText { get; set; }
    }
}
