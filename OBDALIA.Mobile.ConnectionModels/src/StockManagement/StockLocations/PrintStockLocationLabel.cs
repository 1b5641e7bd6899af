/*
 * Contracts for printing a label for one stock location, identified by stock number and location
 * name, using a chosen layout and printer; the response carries only status and messages.
 */
using System.Runtime.Serialization;

namespace OBDALIA.Mobile.ConnectionModels.Models.Areas.StockManagement.StockLocations
{
    [DataContract]
    public class PrintStockLocationLabelRequest : ServiceRequest
    {
        [DataMember]
        public string PrintLayout { get; set; }

        [DataMember]
        public string PrinterName { get; set; }

        [DataMember]
        public string StockLocationName { get; set; }

        [DataMember]
        public long? StockNumber { get; set; }
    }

    [DataContract]
    public class PrintStockLocationLabelResponse : ServiceResponse
    {
    }
}
