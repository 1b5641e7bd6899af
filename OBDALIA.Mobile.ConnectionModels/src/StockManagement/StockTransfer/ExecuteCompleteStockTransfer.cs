/*
 * Contracts for transferring a whole source stock location to a target stock location in one call;
 * the response reports a result flag and a stock transfer number.
 */
using System.Runtime.Serialization;

namespace OBDALIA.Mobile.ConnectionModels.Models.Areas.StockManagement.StockTransfer
{
    [DataContract]
    public class ExecuteCompleteStockTransferRequest : ServiceRequest
    {
        /// <summary>
        /// The stock numbers in this request are not nullable, so unset values are sent as 0 rather
        /// than null.
        /// </summary>
        [DataMember]
        public long SourceStockNumber { get; set; }

        [DataMember]
        public string SourceStockLocationName { get; set; }

        [DataMember]
        public long TargetStockNumber { get; set; }

        [DataMember]
        public string TargetStockLocationName { get; set; }
    }

    [DataContract]
    public class ExecuteCompleteStockTransferResponse : ServiceResponse
    {
        [DataMember]
        public bool Result { get; set; }

        [DataMember]
        public long StockTransferNumber { get; set; }
    }
}
