namespace OBDALIA.Mobile.ConnectionModels.Models.Areas.OrderProcessing.Basket
{
    using System;
    using System.Runtime.Serialization;

    /// <summary>
    /// Turns a basket into an order and can also create a note from it.
    /// </summary>
    [DataContract]
    public class CreateOrderFromBasketRequest : ServiceRequest
    {
        [DataMember]
        public long? BasketNumber { get; set; }

        /// <summary>
        /// Sent along with the basket number.
        /// </summary>
        [DataMember]
        public long? TanInx { get; set; }

        /// <summary>
        /// Required
        /// </summary>
        [DataMember]
        public long? CustomerNumber { get; set; }

        /// <summary>
        /// Nullable, so it can be left out.
        /// </summary>
        [DataMember]
        public long? OrderNumber { get; set; }

        /// <summary>
        /// Required if Profile has ProfileType of Branch
        /// </summary>
        [DataMember]
        public long? EmployeeNumber { get; set; }

        /// <summary>
        /// Optional.
        /// </summary>
        [DataMember]
        public DateTime? DeliveryDate { get; set; }

        /// <summary>
        /// Optional.
        /// </summary>
        [DataMember]
        public string PaymentTerms { get; set; }

        /// <summary>
        /// Optional.
        /// </summary>
        [DataMember]
        public string DeliveryTerms { get; set; }

        /// <summary>
        /// Optional.
        /// </summary>
        [DataMember]
        public string ShippingType { get; set; }

        /// <summary>
        /// Optional.
        /// </summary>
        [DataMember]
        public string Category { get; set; }

        /// <summary>
        /// Optional.
        /// </summary>
        [DataMember]
        public string Agreement { get; set; }

        /// <summary>
        /// Optional.
        /// </summary>
        [DataMember]
        public decimal? FinalDiscount { get; set; }

        /// <summary>
        /// Optional.
        /// </summary>
        [DataMember]
        public string PurchaseOrderNumber { get; set; }

        /// <summary>
        /// Optional.
        /// </summary>
        [DataMember]
        public string Keyword { get; set; }

        /// <summary>
        /// These two flags choose which note is created. The response reports which kind was made
        /// through IsConsignmentNote.
        /// </summary>
        [DataMember]
        public bool CreateDeliveryNote { get; set; }

        [DataMember]
        public bool CreateConsignmentNote { get; set; }
    }
}
