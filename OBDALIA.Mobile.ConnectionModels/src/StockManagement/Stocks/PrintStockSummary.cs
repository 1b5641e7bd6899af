/*
 * Contracts for printing a stock summary for a stock and stock location name with a given layout
 * and printer; the response holds only status and messages.
 */
using System.Runtime.Serialization;

namespace OBDALIA.Mobile.ConnectionModels.Models.Areas.StockManagement.Stocks
{
    [DataContract]
    public class PrintStockSummaryRequest : ServiceRequest
    {
        [DataMember]
        public long? StockNumber { get; set; }

        [DataMember]
        public string StockLocationName { get; set; }

        [DataMember]
        public string PrintLayout { get; set; }

        [DataMember]
        public string PrinterName { get; set; }
    }

    [DataContract]
    public class PrintStockSummaryResponse : ServiceResponse
    {
    }
}
