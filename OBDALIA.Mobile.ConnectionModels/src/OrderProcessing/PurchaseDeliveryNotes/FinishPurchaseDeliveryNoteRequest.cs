/*
 * Finishes a purchase delivery note and sends its final item list.
 * WithCreateCrmTasksForDifferentPurchaseOrderQuantity is a plain bool, so it stays false unless
 * the client sets it.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using OBDALIA.Mobile.ConnectionModels.Models.Areas.OrderProcessing.PurchaseDeliveryNotes.DTO;

namespace OBDALIA.Mobile.ConnectionModels.Models.Areas.OrderProcessing.PurchaseDeliveryNotes
{
    [DataContract]
    public class FinishPurchaseDeliveryNoteRequest : ServiceRequest
    {
        [DataMember]
        public double PurchaseDeliveryNoteNumber { get; set; }

        [DataMember]
        public List<PurchaseDeliveryNoteItem> ItemList { get; set; }

        [DataMember]
        public bool WithCreateCrmTasksForDifferentPurchaseOrderQuantity { get; set; }
    }
}
