/*
 * Contracts for a count-list action keyed by item number; the response only carries the base
 * status and messages.
 */
#pragma warning disable 1591
#pragma warning disable SA1601

using System.Runtime.Serialization;

namespace OBDALIA.Mobile.ConnectionModels.Models.Areas.StockManagement.Inventory
{
    [DataContract]
    public class CountListInventoryRequest : ServiceRequest
    {
        [DataMember]
        public string ItemNumber { get; set; }
    }

    [DataContract]
    public class CountListInventoryResponse : ServiceResponse
    {
    }
}
