/*
 * Data contract that names only an item number, with no stock or quantity.
 */
namespace OBDALIA.Mobile.ConnectionModels.Models.Areas.StockManagement.Inventory
{
    using System.Runtime.Serialization;

    [DataContract]
    public class StockLocationInventoryRequest : ServiceRequest
    {
        [DataMember]
        public string ItemNumber { get; set; }
    }
}
