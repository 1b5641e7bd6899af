/*
 * Serialized query with a lot number and an item number, plus an optional quantity, stock number
 * and stock location name; the nullable members may stay null.
 */
namespace OBDALIA.Mobile.ConnectionModels.Models.Areas.StockManagement.Availability
{
    using System.Runtime.Serialization;

    [DataContract]
    public class ExistsLotNumberRequest : ServiceRequest
    {
        [DataMember]
        public string LotNumber { get; set; }

        [DataMember]
        public decimal? Quantity { get; set; }

        [DataMember]
        public string ItemNumber { get; set; }

        [DataMember]
        public long? StockNumber { get; set; }

        [DataMember]
        public string StockLocationName { get; set; }
    }
}
