/*
 * Contracts for deleting positions from a stock transfer note. The request gives the note number
 * and a list of Inx values, and the response has only status and messages.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace OBDALIA.Mobile.ConnectionModels.Models.Areas.StockManagement.StockTransfer
{
    [DataContract]
    public class DeleteStockTransferPositionsRequest : ServiceRequest
    {
        [DataMember]
        public long? StockTransferNoteNoteNumber { get; set; }

        [DataMember]
        public List<long> StockTransferInxList { get; set; }
    }

    [DataContract]
    public class DeleteStockTransferPositionsResponse : ServiceResponse
    {
    }
}
