/*
 * Holds one order's number, OrderInx, delivery terms and shipping text. Both numbers are plain
 * longs that read 0 when unset.
 */
namespace OBDALIA.Mobile.ConnectionModels.Models.Areas.OrderProcessing.Consignment
{
    public class OrderInfo
    {
        public long OrderNumber { get; set; }

        public long OrderInx { get; set; }

        public string DeliveryTerms { get; set; }

        public string ShippingType { get; set; }

        public string ShippingInfo { get; set; }
    }
}
