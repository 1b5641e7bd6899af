/*
 * Reply describing a delivery proposal: its stock transfer note, the consignment stock and
 * location, whether it is order-specific, its DeliveryProposalItem lines and its packing empties
 * items.
 */
namespace OBDALIA.Mobile.ConnectionModels.Models.Areas.OrderProcessing.Consignment
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using OBDALIA.Mobile.ConnectionModels.Models.Areas.OrderProcessing.Shipment;

    [DataContract]
    public class GetDeliveryProposalResponse : ServiceResponse
    {
        [DataMember]
        public long? StockTransferNoteNumber { get; set; }

        [DataMember]
        public long? ConsignmentStockNumber { get; set; }

        [DataMember]
        public string ConsignmentStockLocationName { get; set; }

        /// <summary>
        /// Defaults to false when not sent, so a proposal reads as not order-specific unless the
        /// service sets the flag.
        /// </summary>
        [DataMember]
        public bool IsOrderSpecific { get; set; }

        [DataMember]
        public List<DeliveryProposalItem> Items { get; set; }

        /// <summary>
        /// Used with the property NoteProcessingRequest.CreateNotesFromDeliveryProposal
        /// </summary>
        [DataMember]
        public List<PackingEmptiesItem> PackingEmptiesItems { get; set; }
    }
}
