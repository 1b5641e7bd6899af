/*
 * Contracts for requesting a pallet stock location within a stock, optionally with reservation
 * text; the response returns the stock number, location number and location name.
 */
using System.Runtime.Serialization;

namespace OBDALIA.Mobile.ConnectionModels.Models.Areas.StockManagement.StockLocations
{
    [DataContract]
    public class GetPalletStockLocationRequest:ServiceRequest
    {
        /// <summary>
        /// Stock number
        /// </summary>
        [DataMember]
        public long? StockNumber { get; set; }

        /// <summary>
        /// Optional reservation information
        /// </summary>
        [DataMember]
        public string ReservationInfo { get; set; }
    }

    [DataContract]
    public class GetPalletStockLocationResponse:ServiceResponse
    {
        [DataMember]
        public long? StockNumber { get; set; }

        /// <summary>
        /// The location comes back both as a number and as a name, and either may be null.
        /// </summary>
        [DataMember]
        public long? StockLocationNumber { get; set; }

        /// <summary>
        /// Name of stock location
        /// </summary>
        [DataMember]
        public string StockLocationName { get; set; }
    }
}
