/*
 * Finishes several purchase orders in one call, identified by their numbers in
 * PurchaseOrderNumbers.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace OBDALIA.Mobile.ConnectionModels.Models.Areas.OrderProcessing.PurchaseOrders
{
    public class FinishPurchaseOrdersRequest : ServiceRequest
    {
        [DataMember]
        public List<long> PurchaseOrderNumbers { get; set; }
    }
}
