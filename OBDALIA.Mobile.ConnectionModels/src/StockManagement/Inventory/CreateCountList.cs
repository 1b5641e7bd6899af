/*
 * Contracts for creating a count list for an item number; the response carries only the inherited
 * status and messages.
 */
#pragma warning disable 1591
#pragma warning disable SA1601

using System.Runtime.Serialization;

namespace OBDALIA.Mobile.ConnectionModels.Models.Areas.StockManagement.Inventory
{
    [DataContract]
    public class CreateCountListRequest : ServiceRequest
    {
        [DataMember]
        public string ItemNumber { get; set; }
    }

    [DataContract]
    public class CreateCountListResponse : ServiceResponse
    {
    }
}
