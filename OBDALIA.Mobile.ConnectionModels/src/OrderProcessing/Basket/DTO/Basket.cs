namespace OBDALIA.Mobile.ConnectionModels.Models.Areas.OrderProcessing.Basket.DTO
{
    using System;
    using System.Runtime.Serialization;

    /// <summary>
    /// Basket header. It carries DataMember attributes but no DataContract.
    /// </summary>
    public class Basket
    {
        [DataMember]
        public long? BasketNumber { get; set; }

        [DataMember]
        public long? CustomerNumber { get; set; }

        /// <summary>
        /// Required. Used to trigger the enduing OnFieldExit event
        /// </summary>
        [DataMember]
        public string SearchKey { get; set; }

        [DataMember]
        public string Name1 { get; set; }

        [DataMember]
        public string Street { get; set; }

        [DataMember]
        public string PostCode { get; set; }

        [DataMember]
        public string City { get; set; }

        [DataMember]
        public string Country { get; set; }

        [DataMember]
        public DateTime? DeliveryDate { get; set; }

        /// <summary>
        /// Required. Delivery on OnFieldExit event. Pickup on OnEntry event
        /// </summary>
        [DataMember]
        public string ShippingType { get; set; }

        /// <summary>
        /// Mandatory depending on profile setting
        /// </summary>
        [DataMember]
        public string PurchaseOrderNumber { get; set; }
    }
}
