/*
 * Reply to adding purchase delivery note items, carrying a nullable LabelTanInx alongside the
 * members of ServiceResponse.
 */
using System.Runtime.Serialization;

namespace OBDALIA.Mobile.ConnectionModels.Models.Areas.OrderProcessing.PurchaseDeliveryNotes
{
    [DataContract]
    public class AddNewPurchaseDeliveryNoteItemResponse : ServiceResponse
    {
        [DataMember]
        public long? LabelTanInx { get; set; }
    }
}
