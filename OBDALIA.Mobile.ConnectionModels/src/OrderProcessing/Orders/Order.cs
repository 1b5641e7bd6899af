/*
 * Minimal order reference holding only a nullable number and index.
 */
namespace OBDALIA.Mobile.ConnectionModels.Models.Areas.OrderProcessing.Orders
{
    public class Order
    {
        public long? OrderNumber { get; set; }
        public long? OrderInx { get; set; }
    }
}
