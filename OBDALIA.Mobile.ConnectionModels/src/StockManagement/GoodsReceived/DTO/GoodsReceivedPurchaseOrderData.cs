/*
 * Purchase order summary for goods receipt: keys, supplier number, Name1 and search code, a
 * finished flag, and a count of open positions.
 */
namespace OBDALIA.Mobile.ConnectionModels.Models.Areas.StockManagement.GoodsReceived.DTO
{
    public class GoodsReceivedPurchaseOrderData
    {
        public long Inx { get; set; }

        public long PurchaseOrderNumber { get; set; }

        public long SupplierNumber { get; set; }

        public string Name1 { get; set; }

        public string SearchCode { get; set; }

        public bool IsFinished { get; set; }

        public int CountOpenPositions { get; set; }
    }
}
