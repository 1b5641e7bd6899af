/*
 * Request changing a basket's header: the required customer number plus optional delivery date,
 * shipping type and purchase order number, the same header fields the Basket DTO carries.
 */
namespace OBDALIA.Mobile.ConnectionModels.Models.Areas.OrderProcessing.Basket
{
    using System;
    using System.Runtime.Serialization;

    [DataContract]
    public class UpdateBasketRequest : ServiceRequest
    {
        /// <summary>
        /// Picks the basket to change; it is null when not sent.
        /// </summary>
        [DataMember]
        public long? BasketNumber { get; set; }

        /// <summary>
        /// Required
        /// </summary>
        [DataMember]
        public long? CustomerNumber { get; set; }

        /// <summary>
        /// Optional
        /// </summary>
        [DataMember]
        public DateTime? DeliveryDate { get; set; }

        /// <summary>
        /// Optional
        /// </summary>
        [DataMember]
        public string ShippingType { get; set; }

        /// <summary>
        /// Optional
        /// </summary>
        [DataMember]
        public string PurchaseOrderNumber { get; set; }
    }
}
