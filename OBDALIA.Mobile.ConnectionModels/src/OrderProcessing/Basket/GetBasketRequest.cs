/*
 * Request for one basket, picked by its nullable BasketNumber.
 */
namespace OBDALIA.Mobile.ConnectionModels.Models.Areas.OrderProcessing.Basket
{
    using System.Runtime.Serialization;

    [DataContract]
    public class GetBasketRequest : ServiceRequest
    {
        [DataMember]
        public long? BasketNumber { get; set; }
    }
}
