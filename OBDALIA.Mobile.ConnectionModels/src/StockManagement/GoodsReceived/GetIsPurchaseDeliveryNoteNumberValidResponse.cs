/*
 * Reply with two flags: one for a lock, and one telling whether the purchase delivery note number
 * exists.
 */
namespace OBDALIA.Mobile.ConnectionModels.Models.Areas.StockManagement.GoodsReceived
{
    using System.Runtime.Serialization;

    public class GetIsPurchaseDeliveryNoteNumberValidResponse : ServiceResponse
    {
        [DataMember]
        public bool IsLocked { get; set; }

        [DataMember]
        public bool PurchaseDeliveryNoteNumberExists { get; set; }
    }
}
