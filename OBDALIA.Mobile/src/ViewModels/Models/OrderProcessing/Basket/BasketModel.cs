using System;
using System.Collections.Generic;

namespace OBDALIA.Mobile.ViewModels.Models.OrderProcessing.Basket
{
    /// <summary>
    /// A basket header with its lines. The fields from Category on are used when an order is made
    /// from the basket (see CreateDocumentModel).
    /// </summary>
    public class BasketModel
    {
        public long? BasketNumber { get; set; }

        public long? CustomerNumber { get; set; }

        public string SearchKey { get; set; }

        public string Name1 { get; set; }

        public string Street { get; set; }

        public string PostCode { get; set; }

        public string City { get; set; }

        public string Country { get; set; }

        public DateTime? DeliveryDate { get; set; }

        public string ShippingType { get; set; }

        public string PurchaseOrderNumber { get; set; }

        public List<BasketItemModel> Items { get; set; }

        public string Category { get; set; }

        public string PaymentTerms { get; set; }

        public string Agreement { get; set; }

        public string DeliveryTerms { get; set; }

        public long? OrderNumber { get; set; }
    }
}
