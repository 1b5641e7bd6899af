/*
 * Reply to GetBasketRequest bundling the basket header, its customer and its lines. The Basket DTO
 * itself holds no items, so they travel in the separate Items list.
 */
namespace OBDALIA.Mobile.ConnectionModels.Models.Areas.OrderProcessing.Basket
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using OBDALIA.Mobile.ConnectionModels.Models.Areas.MasterData.Customers.DTO;
    using OBDALIA.Mobile.ConnectionModels.Models.Areas.OrderProcessing.Basket.DTO;

    [DataContract]
    public class GetBasketResponse : ServiceResponse
    {
        [DataMember]
        public Basket Basket { get; set; }

        [DataMember]
        public Customer Customer { get; set; }

        [DataMember]
        public List<BasketItem> Items { get; set; }
    }
}
