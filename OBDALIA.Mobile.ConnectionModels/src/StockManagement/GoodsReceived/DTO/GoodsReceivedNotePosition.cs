/*
 * One line of a goods received note. It ties an item and its ordered and received quantities to a
 * purchase order position, an optional customer order position and customer, and a stock and
 * location. It also carries lot, serial and date requirement flags.
 */
namespace OBDALIA.Mobile.ConnectionModels.Models.Areas.StockManagement.GoodsReceived.DTO
{
    public class GoodsReceivedNotePosition
    {
        public long Inx { get; set; }

        public string ItemNumber { get; set; }

        public string ItemDescription { get; set; }

        public string QuantityUnit { get; set; }

        public decimal? Quantity { get; set; }

        public decimal? GoodsReceivedQuantity { get; set; }

        public string Code { get; set; }

        public int RowNumber { get; set; }

        public long? PurchaseOrderNumber { get; set; }

        public long? PurchaseOrderPositionInx { get; set; }

        /// <summary>
        /// These four flags are nullable bools, so null can mean "not stated", apart from false.
        /// The two flags at the end are plain bools that default to false.
        /// </summary>
        public bool? IsLotMandatory { get; set; }

        public bool? IsSerialMandatory { get; set; }

        public bool? IsManufacturingDateMandatory { get; set; }

        public bool? IsExpirationDateMandatory { get; set; }

        public long? StockNumber { get; set; }

        public long? StockLocationNumber { get; set; }

        public string CountryOfOrigin { get; set; }

        public long? OrderNumber { get; set; }

        public long? OrderPositionInx { get; set; }

        public long? CustomerNumber { get; set; }

        public string CustomerName1 { get; set; }

        public bool IsSupplierStock { get; set; }

        public bool IsStockLocationMandatory { get; set; }
    }
}
