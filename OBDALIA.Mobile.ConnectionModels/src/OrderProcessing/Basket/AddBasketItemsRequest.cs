namespace OBDALIA.Mobile.ConnectionModels.Models.Areas.OrderProcessing.Basket
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using OBDALIA.Mobile.ConnectionModels.Models.Areas.OrderProcessing.Basket.DTO;

    /// <summary>
    /// Adds items to a basket. BasketNumber may be null.
    /// </summary>
    [DataContract]
    public class AddBasketItemsRequest : ServiceRequest
    {
        [DataMember]
        public long? BasketNumber { get; set; }

        /// <summary>
        /// Required
        /// </summary>
        [DataMember]
        public long? CustomerNumber { get; set; }

        /// <summary>
        /// Mandatory depending on profile setting
        /// </summary>
        [DataMember]
        public string PurchaseOrderNumber { get; set; }

        /// <summary>
        /// To calculate item price
        /// </summary>
        [DataMember]
        public string ShippingType { get; set; }

        /// <summary>
        /// Optional. To POST only with confirmed available quantity
        /// </summary>
        [DataMember]
        public bool CheckAvailableStockLevel { get; set; }

        /// <summary>
        /// The items to add. The response returns the resulting items and any follow-up items in
        /// separate lists.
        /// </summary>
        [DataMember]
        public List<BasketItem> Items { get; set; }
    }
}
