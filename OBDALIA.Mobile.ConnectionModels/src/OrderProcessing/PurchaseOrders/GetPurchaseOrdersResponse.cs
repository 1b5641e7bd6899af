/*
 * Returns a list of PurchaseOrder summaries, each with a number, date, keyword, supplier number
 * and name, and a SelectUrl string. PurchaseOrder is declared here next to the response, and every
 * member is nullable or a string.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace OBDALIA.Mobile.ConnectionModels.Models.Areas.OrderProcessing.PurchaseOrders
{
    [DataContract]
    public class GetPurchaseOrdersResponse : ServiceResponse
    {
        [DataMember]
        public List<PurchaseOrder> PurchaseOrders { get; set; }
    }

    public class PurchaseOrder
    {
        public long? PurchaseOrderNumber { get; set; }

        public DateTime? Date { get; set; }

        public string Keyword { get; set; }

        public long? SupplierNumber { get; set; }

        public string Name1 { get; set; }

        public string SelectUrl { get; set; }
    }

}
