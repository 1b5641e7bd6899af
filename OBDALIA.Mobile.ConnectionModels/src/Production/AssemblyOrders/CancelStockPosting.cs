/*
 * Defines the request and response for cancelling a stock posting of an assembly order position.
 * The request is keyed by position, item and serial number, with an optional whole-number
 * quantity.
 */
using System.Runtime.Serialization;
using OBDALIA.Mobile.ConnectionModels;

namespace OBDALIA.Mobile.ConnectionModels.Models.Areas.Production.AssemblyOrders
{
    [DataContract]
    public class CancelStockPostingRequest : ServiceRequest
    {
        [DataMember]
        public long AssemblyOrderPositionInx { get; set; }

        [DataMember]
        public string ItemNumber { get; set; }

        [DataMember]
        public string SerialNumber { get; set; }

        [DataMember]
        public int? Quantity { get; set; }
    }

    [DataContract]
    public class CancelStockPostingResponse : ServiceResponse
    {
        [DataMember]
        public bool PostingCanceled { get; set; }

        /// <summary>
        /// Nullable, so the response may leave it unset, while PostingCanceled always carries a
        /// value.
        /// </summary>
        [DataMember]
        public bool? HasBeenUnassigned { get; set; }
    }
}
