/*
 * Reply to finishing a delivery note; it adds no members to ServiceResponse.
 */
using System.Runtime.Serialization;

namespace OBDALIA.Mobile.ConnectionModels.Models.Areas.OrderProcessing.PurchaseDeliveryNotes
{
    [DataContract]
    public class FinishPurchaseDeliveryNoteResponse : ServiceResponse
    {

    }
}
