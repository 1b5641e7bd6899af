/*
 * Request sending a statement string together with the item, delivery proposal and stock transfer
 * note it refers to. The answer comes back as text in GetConsignmentInfoBySqlResponse.
 */
namespace OBDALIA.Mobile.ConnectionModels.Models.Areas.OrderProcessing.Consignment
{
    using System.Runtime.Serialization;

    [DataContract]
    public class GetConsignmentInfoBySqlRequest : ServiceRequest
    {
        [DataMember]
        public string ConsignmentInfoStatement { get; set; }

        [DataMember]
        public string ItemNumber { get; set; }

        [DataMember]
        public long? DeliveryProposalNumber { get; set; }

        [DataMember]
        public long? StockTransferNoteNumber { get; set; }
    }
}
