/*
 * Reply to adding items to a basket: the basket number, the returned items and, in a separate
 * list, follow-up items, both as BasketItem entries.
 */
namespace OBDALIA.Mobile.ConnectionModels.Models.Areas.OrderProcessing.Basket
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using OBDALIA.Mobile.ConnectionModels.Models.Areas.OrderProcessing.Basket.DTO;

    [DataContract]
    public class AddBasketItemsResponse : ServiceResponse
    {
        [DataMember]
        public long? BasketNumber { get; set; }

        [DataMember]
        public List<BasketItem> Items { get; set; }

        [DataMember]
        public List<BasketItem> FollowUpItems { get; set; }
    }
}
