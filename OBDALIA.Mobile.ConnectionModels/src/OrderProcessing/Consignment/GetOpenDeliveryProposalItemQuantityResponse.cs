/*
 * Reply whose OpenQuantity is nullable, so a missing value reads as null rather than zero.
 */
namespace OBDALIA.Mobile.ConnectionModels.Models.Areas.OrderProcessing.Consignment
{
    using System.Runtime.Serialization;

    [DataContract]
    public class GetOpenDeliveryProposalItemQuantityResponse : ServiceResponse
    {
        [DataMember]
        public decimal? OpenQuantity { get; set; }
    }
}
