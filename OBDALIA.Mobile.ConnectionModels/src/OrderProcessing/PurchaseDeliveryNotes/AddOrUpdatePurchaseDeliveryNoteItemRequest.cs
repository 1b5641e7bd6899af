/*
 * Adds or updates items on a purchase delivery note. PurchaseDeliveryNoteNumber is a plain long,
 * so leaving it unset sends 0 rather than null.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using OBDALIA.Mobile.ConnectionModels.Models.Areas.OrderProcessing.PurchaseDeliveryNotes.DTO;

namespace OBDALIA.Mobile.ConnectionModels.Models.Areas.OrderProcessing.PurchaseDeliveryNotes
{
    [DataContract]
    public class AddOrUpdatePurchaseDeliveryNoteItemRequest : ServiceRequest
    {
        [DataMember]
        public long PurchaseDeliveryNoteNumber { get; set; }

        [DataMember]
        public List<PurchaseDeliveryNoteItem> ItemList { get; set; }
    }
}
