/*
 * Request loading one delivery proposal, identified by its nullable DeliveryProposalNumber.
 */
namespace OBDALIA.Mobile.ConnectionModels.Models.Areas.OrderProcessing.Consignment
{
    using System.Runtime.Serialization;

    [DataContract]
    public class GetDeliveryProposalRequest : ServiceRequest
    {
        [DataMember]
        public long? DeliveryProposalNumber { get; set; }
    }
}
