/*
 * Reply to AddDeliveryProposalPickedItemRequest, adding a nullable stock transfer note number to
 * the members of ServiceResponse.
 */
using System.Runtime.Serialization;
using OBDALIA.Mobile.ConnectionModels.Models.Areas.OrderProcessing.Shipment;

namespace OBDALIA.Mobile.ConnectionModels.Models.Areas.OrderProcessing.Consignment
{
    [DataContract]
    public class AddDeliveryProposalPickedItemResponse : ServiceResponse
    {
        [DataMember]
        public long? StockTransferNoteNumber { get; set; }
    }
}
