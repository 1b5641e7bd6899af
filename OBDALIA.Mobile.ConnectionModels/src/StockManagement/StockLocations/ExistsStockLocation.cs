using System.Runtime.Serialization;

namespace OBDALIA.Mobile.ConnectionModels.Models.Areas.StockManagement.StockLocations
{
    /// <summary>
    /// A location may be given by number or by name.
    /// </summary>
    [DataContract]
    public class ExistsStockLocationRequest:ServiceRequest
    {
        /// <summary>
        /// Stock number
        /// </summary>
        [DataMember]
        public long? StockNumber { get; set; }

        /// <summary>
        /// Number of stock location
        /// </summary>
        [DataMember]
        public long? StockLocationNumber { get; set; }

        /// <summary>
        /// Name of stock location
        /// </summary>
        [DataMember]
        public string StockLocationName { get; set; }
    }

    [DataContract]
    public class ExistsStockLocationResponse:ServiceResponse
    {
        /// <summary>
        /// Stock number
        /// </summary>
        [DataMember]
        public long? StockNumber { get; set; }

        /// <summary>
        /// Name of stock location
        /// </summary>
        [DataMember]
        public string StockLocationName { get; set; }

        /// <summary>
        /// Number of stock location
        /// </summary>
        [DataMember]
        public long? StockLocationNumber { get; set; }

        /// <summary>
        /// Is stock location available?
        /// </summary>
        [DataMember]
        public bool IsStockLocationAvailable { get; set; }

        /// <summary>
        /// Is stock available?
        /// </summary>
        [DataMember]
        public bool IsStockAvailable { get; set; }

        /// <summary>
        /// Stock flags are repeated here so one call can check both stock and location.
        /// </summary>
        [DataMember]
        public bool IsStockActive { get; set; }

        [DataMember]
        public bool IsStockLocationMandatory { get; set; }
    }
}
