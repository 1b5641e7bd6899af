/*
 * Data contract for counting one item at a stock; Quantity is a long, so only whole numbers can be
 * sent.
 */
namespace OBDALIA.Mobile.ConnectionModels.Models.Areas.StockManagement.Inventory
{
    using System.Runtime.Serialization;

    [DataContract]
    public class SingleInventoryRequest : ServiceRequest
    {
        [DataMember]
        public string ItemNumber { get; set; }

        [DataMember]
        public long StockNumber { get; set; }

        [DataMember]
        public long Quantity { get; set; }
    }
}
