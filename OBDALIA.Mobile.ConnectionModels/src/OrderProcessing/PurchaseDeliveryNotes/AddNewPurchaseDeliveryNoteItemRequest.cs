/*
 * Adds new items to a purchase delivery note. The note number is nullable here, unlike in the
 * add-or-update request, and each list entry is a PurchaseDeliveryNoteItem.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using OBDALIA.Mobile.ConnectionModels.Models.Areas.OrderProcessing.PurchaseDeliveryNotes.DTO;

namespace OBDALIA.Mobile.ConnectionModels.Models.Areas.OrderProcessing.PurchaseDeliveryNotes
{
    [DataContract]
    public class AddNewPurchaseDeliveryNoteItemRequest : ServiceRequest
    {
        [DataMember]
        public long? PurchaseDeliveryNoteNumber { get; set; }

        [DataMember]
        public List<PurchaseDeliveryNoteItem> ItemList { get; set; }
    }
}
