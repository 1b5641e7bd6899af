/*
 * Goods received note header with non-nullable delivery note and supplier numbers and a
 * RawAddress.
 */
namespace OBDALIA.Mobile.ConnectionModels.Models.Areas.StockManagement.GoodsReceived.DTO
{
    using MasterData.Addresses;

    public class GoodsReceivedNoteHeader
    {
        public long PurchaseDeliveryNoteNumber { get; set; }

        public long SupplierNumber { get; set; }

        public RawAddress Address { get; set; }
    }
}
