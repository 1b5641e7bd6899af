/*
 * Contracts for checking a stock by its number. The request sends an optional stock number, and
 * the response echoes it with a description and flags for availability, activity and whether a
 * stock location must be given.
 */
using System.Runtime.Serialization;

namespace OBDALIA.Mobile.ConnectionModels.Models.Areas.StockManagement.StockLocations
{
    [DataContract]
    public class ExistsStockRequest:ServiceRequest
    {
        /// <summary>
        /// Stock number
        /// </summary>
        [DataMember]
        public long? StockNumber { get; set; }
    }

    [DataContract]
    public class ExistsStockResponse:ServiceResponse
    {
        /// <summary>
        /// Stock number
        /// </summary>
        [DataMember]
        public long? StockNumber { get; set; }

        /// <summary>
        /// Description
        /// </summary>
        [DataMember]
        public string Description { get; set; }

        /// <summary>
        /// Is stock available?
        /// </summary>
        [DataMember]
        public bool IsAvailable { get; set; }

        /// <summary>
        /// IsActive is separate from IsAvailable, so a stock can be reported as available but
        /// inactive.
        /// </summary>
        [DataMember]
        public bool IsActive { get; set; }

        [DataMember]
        public bool IsStockLocationMandatory { get; set; }
    }
}
