namespace OBDALIA.Mobile.ConnectionModels.Models.Areas.OrderProcessing.Basket
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    /// <summary>
    /// Deletes a whole basket or some of its items.
    /// </summary>
    [DataContract]
    public class DeleteBasketRequest : ServiceRequest
    {
        [DataMember]
        public long? BasketNumber { get; set; }

        /// <summary>
        /// Optional. Delete given basket items. If null all basket items will be deleted
        /// </summary>
        [DataMember]
        public List<long> ItemIndexes { get; set; }
    }
}
