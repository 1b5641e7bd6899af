using System.Collections.Generic;
using System.Runtime.Serialization;

namespace OBDALIA.Mobile.ConnectionModels.Models.Areas.StockManagement.StockTransfer
{
    [DataContract]
    public class GetQuickTransferItemsRequest : ServiceRequest
    {
        /// <summary>
        /// Number of stock transfer note number
        /// </summary>
        [DataMember]
        public long? StockTransferNoteNumber { get; set; }

        /// <summary>
        /// When true, SOD / batch groups are not allowed to be selected
        /// </summary>
        [DataMember]
        public bool? AvailableSerialNumbersOnly { get; set; }
    }

    /// <summary>
    /// Items use the same QuickTransferItem shape that QuickTransferRequest sends back.
    /// </summary>
    [DataContract]
    public class GetQuickTransferItemsResponse : ServiceResponse
    {
        /// <summary>
        /// list of stockitem numbers with stock status
        /// </summary>
        [DataMember]
        public List<QuickTransferItem> Items { get; set; }
    }
}
