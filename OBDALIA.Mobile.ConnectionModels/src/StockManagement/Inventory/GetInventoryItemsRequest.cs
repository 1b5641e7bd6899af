/*
 * Request-only contract made up of the common request fields plus a nullable inventory number,
 * which is sent as null when unset.
 */
#pragma warning disable 1591
#pragma warning disable SA1601

using System.Runtime.Serialization;

namespace OBDALIA.Mobile.ConnectionModels.Models.Areas.StockManagement.Inventory
{
    [DataContract]
    public class GetInventoryItemsRequest : ServiceRequest
    {
        [DataMember]
        public long? InventoryNumber { get; set; }
    }
}
