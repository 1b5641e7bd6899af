using System.Collections.Generic;
using System.Runtime.Serialization;

namespace OBDALIA.Mobile.ConnectionModels.Models.Areas.StockManagement.StockLocations
{
    /// <summary>
    /// Only the properties listed in SelectProperties are returned.
    /// </summary>
    [DataContract]
    public class GetStockLocationPropertiesRequest : ServiceRequest
    {
        /// <summary>
        /// Number of stock, mandatory
        /// </summary>
        [DataMember]
        public long? StockNumber { get; set; }

        /// <summary>
        /// Number of stock location, optional. If set, no log-entry is written
        /// </summary>
        [DataMember]
        public long? StockLocationNumber { get; set; }

        /// <summary>
        /// Name of stock location, optional. If set, no log-entry is written
        /// </summary>
        [DataMember]
        public string StockLocationName { get; set; }

        /// <summary>
        /// Select properties to query
        /// </summary>
        [DataMember]
        public List<StockLocationProperty> SelectProperties { get; set; }
    }

    /// <summary>
    /// LocationProperties is a list of pairs rather than a dictionary because Dictionary does not
    /// serialise as a plain data contract list.
    /// </summary>
    [DataContract]
    public class GetStockLocationPropertiesResponse : ServiceResponse
    {
        /// <summary>
        /// Returns true if stocklocationnumber was found in tcyStockLocation
        /// </summary>
        [DataMember]
        public bool IsAvailable { get; set; }

        /// <summary>
        /// Dictionary of properties based on request
        /// </summary>
        [DataMember]
        public List<KeyValuePair<StockLocationProperty, bool>> LocationProperties { get; set; }
    }
}
