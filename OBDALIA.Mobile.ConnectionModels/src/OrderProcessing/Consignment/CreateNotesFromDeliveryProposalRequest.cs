namespace OBDALIA.Mobile.ConnectionModels.Models.Areas.OrderProcessing.Consignment
{
    using System.Runtime.Serialization;

    /// <summary>
    /// Request to turn a delivery proposal into notes, optionally an invoice, and print them.
    /// Nullable members may be left out and read back as null.
    /// </summary>
    [DataContract]
    public class CreateNotesFromDeliveryProposalRequest : ServiceRequest
    {
        [DataMember]
        public long? StockTransferNoteNumber { get; set; }

        [DataMember]
        public long? DeliveryProposalNumber { get; set; }

        [DataMember]
        public long? OrderInx { get; set; }

        [DataMember]
        public bool? CreateInvoice { get; set; }

        [DataMember]
        public bool? SkipCreateInvoiceForBatchCustomers { get; set; }

        /// <summary>
        /// Plain bool, unlike the nullable options around it, so leaving it out sends false rather
        /// than null.
        /// </summary>
        [DataMember]
        public bool DeleteDeliveryProposal { get; set; }

        [DataMember]
        public bool ForceConsignmentNote { get; set; }

        /// <summary>
        /// The layout, copies and printer members below go with this flag. InvoiceLayout,
        /// InvoicePrinter and InvoiceCopies go with PrintInvoice.
        /// </summary>
        [DataMember]
        public bool? PrintDeliveryNote { get; set; }

        [DataMember]
        public string ConsignmentNoteLayout { get; set; }

        [DataMember]
        public string DeliveryNoteLayout { get; set; }

        [DataMember]
        public int? DeliveryNoteCopies { get; set; }

        [DataMember]
        public string DeliveryNotePrinter { get; set; }

        [DataMember]
        public bool? PrintInvoice { get; set; }

        [DataMember]
        public string InvoiceLayout { get; set; }

        [DataMember]
        public string InvoicePrinter { get; set; }

        [DataMember]
        public int? InvoiceCopies { get; set; }

        /// <summary>
        /// Optional. 
        /// If set to true then it returns an error message when the user tries to create an stock note for an order-specific delivery proposal with items from different shipping boxes.
        /// </summary>
        [DataMember]
        public bool ForceCreateNotes { get; set; }

        /// <summary>
        /// Optional. 
        /// If set to true then it updates the stocklocation from the shipping box on the package items.
        /// </summary>
        [DataMember]
        public bool OverrideStockLocsFromShippingBox { get; set; }

        /// <summary>
        /// Optional.
        /// If set to true it creates for each shipping box a stock transfer note.
        /// </summary>
        [DataMember]
        public bool CreateSingleNotes { get; set; }
    }
}
