/*
 * Reply giving the next proposal's number, its order-specific flag and its item lines, the same
 * DeliveryProposalItem type that GetDeliveryProposalResponse uses.
 */
namespace OBDALIA.Mobile.ConnectionModels.Models.Areas.OrderProcessing.Consignment
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    public class GetNextDeliveryProposalResponse : ServiceResponse
    {
        [DataMember]
        public long? DeliveryProposalNumber { get; set; }
        
        [DataMember]
        public bool IsOrderSpecific { get; set; }

        [DataMember]
        public List<DeliveryProposalItem> Items { get; set; }
    }
}
