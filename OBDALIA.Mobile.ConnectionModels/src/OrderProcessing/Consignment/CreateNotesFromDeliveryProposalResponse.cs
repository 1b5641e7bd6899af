/*
 * Result of creating notes from a delivery proposal: the note number and kind, the note's print
 * outcome and printer, and the invoice number and print outcome. Each step has its own Message for
 * errors.
 */
namespace OBDALIA.Mobile.ConnectionModels.Models.Areas.OrderProcessing.Consignment
{
    using System.Runtime.Serialization;

    [DataContract]
    public class CreateNotesFromDeliveryProposalResponse : ServiceResponse
    {
        [DataMember]
        public long? NoteNumber { get; set; }

        [DataMember]
        public bool IsConsignmentNote { get; set; }

        [DataMember]
        public bool IsNotePrinted { get; set; }

        [DataMember]
        public string NotePrinterName { get; set; }

        [DataMember]
        public Message PrintDeliveryNoteErrorMessage { get; set; }

        [DataMember]
        public long? InvoiceNumber { get; set; }

        [DataMember]
        public bool IsInvoicePrinted { get; set; }

        [DataMember]
        public string InvoicePrinterName { get; set; }

        /// <summary>
        /// Kept apart from PrintInvoiceErrorMessage so that a failure creating the invoice can be
        /// told from one printing it.
        /// </summary>
        [DataMember]
        public Message CreateInvoiceErrorMessage { get; set; }

        [DataMember]
        public Message PrintInvoiceErrorMessage { get; set; }
    }
}
