/*
 * Input row for adding empties: an item number and an optional parent index.
 */
namespace OBDALIA.Mobile.ConnectionModels.Models.Areas.OrderProcessing.Shipment
{
    public class PackingEmptiesInsertItem
    {
        public string ItemNumber { get; set; }

        public long? ParentInx { get; set; }    // parent packing emptie inx
    }
}
