/*
 * Data contract that sends a non-nullable purchase delivery note number to be checked.
 */
namespace OBDALIA.Mobile.ConnectionModels.Models.Areas.StockManagement.GoodsReceived
{
    using System.Runtime.Serialization;

    [DataContract]
    public class GetIsPurchaseDeliveryNoteNumberValidRequest : ServiceRequest
    {
        [DataMember]
        public long PurchaseDeliveryNoteNumber { get; set; }
    }
}
