/*
 * Request for order information filtered by delivery proposal number, item number and stock
 * number; the orders come back in GetOrderInfoResponse.
 */
namespace OBDALIA.Mobile.ConnectionModels.Models.Areas.OrderProcessing.Consignment
{
    using System.Runtime.Serialization;

    [DataContract]
    public class GetOrderInfoRequest : ServiceRequest
    {
        [DataMember]
        public long? DeliveryProposalNumber { get; set; }

        [DataMember]
        public string ItemNumber { get; set; }

        [DataMember]
        public long? StockNumber { get; set; }
    }
}
