/*
 * Reply stating in PurchaseDeliveryNoteNumberExists whether the requested delivery note number was
 * found.
 */
using System.Runtime.Serialization;

namespace OBDALIA.Mobile.ConnectionModels.Models.Areas.OrderProcessing.PurchaseDeliveryNotes
{
    public class GetIsPurchaseDeliveryNoteNumberValidResponse : ServiceResponse
    {
        [DataMember]
        public bool PurchaseDeliveryNoteNumberExists { get; set; }
    }
}
