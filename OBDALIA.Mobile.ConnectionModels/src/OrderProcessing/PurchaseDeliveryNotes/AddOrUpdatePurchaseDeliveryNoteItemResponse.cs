/*
 * Reply to the add-or-update request; it declares no members beyond ServiceResponse.
 */
using System.Runtime.Serialization;

namespace OBDALIA.Mobile.ConnectionModels.Models.Areas.OrderProcessing.PurchaseDeliveryNotes
{
    [DataContract]
    public class AddOrUpdatePurchaseDeliveryNoteItemResponse : ServiceResponse
    {
    }
}
