/*
 * Serialized query for an item's serial number with a nullable stock number and a location name;
 * unlike the lot query, it has no quantity.
 */
namespace OBDALIA.Mobile.ConnectionModels.Models.Areas.StockManagement.Availability
{
    using System.Runtime.Serialization;

    [DataContract]
    public class ExistsSerialNumberRequest : ServiceRequest
    {
        [DataMember]
        public string SerialNumber { get; set; }

        [DataMember]
        public string ItemNumber { get; set; }

        [DataMember]
        public long? StockNumber { get; set; }

        [DataMember]
        public string StockLocationName { get; set; }
    }
}
