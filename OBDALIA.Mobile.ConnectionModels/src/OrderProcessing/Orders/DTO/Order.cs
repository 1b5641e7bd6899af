/*
 * Full order record carried by GetOrderResponse and SearchOrderResponse: numbers, customer name
 * and address, category, delivery date, the delivery, payment and shipping terms, and the purchase
 * order number. Its first nine properties match SearchedOrder, which is the lighter record used
 * for search hit lists.
 */
using System;
using System.Runtime.Serialization;

namespace OBDALIA.Mobile.ConnectionModels.Models.Areas.OrderProcessing.Orders.DTO
{
    public class Order
    {
        [DataMember]
        public long OrderNumber { get; set; }

        [DataMember]
        public long OrderIndex { get; set; }

        [DataMember]
        public long CustomerNumber { get; set; }

        [DataMember]
        public string Keyword { get; set; }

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
        public string Category { get; set; }

        /// <summary>
        /// Nullable, so an order with no delivery date carries null instead of a default DateTime.
        /// </summary>
        [DataMember]
        public DateTime? DeliveryDate { get; set; }

        [DataMember]
        public string DeliveryTerms { get; set; }

        [DataMember]
        public string PaymentTerms { get; set; }

        [DataMember]
        public string ShippingType { get; set; }

        [DataMember]
        public string PurchaseOrderNumber { get; set; }
    }
}
