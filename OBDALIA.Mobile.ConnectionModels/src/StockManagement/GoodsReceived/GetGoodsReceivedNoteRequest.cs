/*
 * Data contract asking for a goods received note by its purchase delivery note number, which may
 * be null.
 */
namespace OBDALIA.Mobile.ConnectionModels.Models.Areas.StockManagement.GoodsReceived
{
    using System.Runtime.Serialization;

    [DataContract]
    public class GetGoodsReceivedNoteRequest : ServiceRequest
    {
        [DataMember]
        public long? PurchaseDeliveryNoteNumber { get; set; }
    }
}
