/*
 * Data contract asking for the positions of one purchase delivery note, given by a non-nullable
 * number.
 */
namespace OBDALIA.Mobile.ConnectionModels.Models.Areas.StockManagement.GoodsReceived
{
    using System.Runtime.Serialization;

    [DataContract]
    public class GetDocumentPositionsRequest : ServiceRequest
    {
        [DataMember]
        public long PurchaseDeliveryNoteNumber { get; set; }
    }
}
