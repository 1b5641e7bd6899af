/*
 * Reply to GetBasketsRequest with Basket headers only; a basket's lines come only through
 * GetBasketResponse.
 */
namespace OBDALIA.Mobile.ConnectionModels.Models.Areas.OrderProcessing.Basket
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using OBDALIA.Mobile.ConnectionModels.Models.Areas.OrderProcessing.Basket.DTO;

    [DataContract]
    public class GetBasketsResponse : ServiceResponse
    {
        [DataMember]
        public List<Basket> Baskets { get; set; }
    }
}
