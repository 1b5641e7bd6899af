/*
 * Request listing the baskets of the customer given by CustomerNumber.
 */
namespace OBDALIA.Mobile.ConnectionModels.Models.Areas.OrderProcessing.Basket
{
    using System.Runtime.Serialization;

    [DataContract]
    public class GetBasketsRequest : ServiceRequest
    {
        [DataMember]
        public long? CustomerNumber { get; set; }
    }
}
