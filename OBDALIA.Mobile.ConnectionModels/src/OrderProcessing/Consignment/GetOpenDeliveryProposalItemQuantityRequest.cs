/*
 * Request for the open quantity of one item within one delivery proposal, given by proposal number
 * and item number.
 */
namespace OBDALIA.Mobile.ConnectionModels.Models.Areas.OrderProcessing.Consignment
{
    using System.Runtime.Serialization;

    [DataContract]
    public class GetOpenDeliveryProposalItemQuantityRequest : ServiceRequest
    {
        [DataMember]
        public long? DeliveryProposalNumber { get; set; }

        [DataMember]
        public string ItemNumber { get; set; }
    }
}
