/*
 * Wraps the positions and dimensions for the requested purchase order in a single
 * PurchaseDeliveryNotePositionData object.
 */
using System.Runtime.Serialization;

namespace OBDALIA.Mobile.ConnectionModels.Models.Areas.OrderProcessing.PurchaseOrders
{
    [DataContract]
    public class GetPurchaseDeliveryNotePositionsFromPurchaseOrderResponse : ServiceResponse
    {
        [DataMember]
        public PurchaseDeliveryNotePositionData PurchaseDeliveryNotePositionData { get; set; }
    }
}
