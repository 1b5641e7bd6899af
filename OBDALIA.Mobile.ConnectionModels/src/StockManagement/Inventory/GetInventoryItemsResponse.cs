#pragma warning disable 1591
#pragma warning disable SA1601

using System.Collections.Generic;
using System.Runtime.Serialization;

namespace OBDALIA.Mobile.ConnectionModels.Models.Areas.StockManagement.Inventory
{
    /// <summary>
    /// Only members marked DataMember are serialized; a property added without the attribute does
    /// not reach the client.
    /// </summary>
    [DataContract]
    public class GetInventoryItemsResponse : ServiceResponse
    {
        /// <summary>
        /// The lines of the requested inventory.
        /// </summary>
        [DataMember]
        public List<InventoryItem> Items { get; set; }
    }
}
