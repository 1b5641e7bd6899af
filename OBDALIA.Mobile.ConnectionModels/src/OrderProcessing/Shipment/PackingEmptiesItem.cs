/*
 * Packing list rows for empties, as returned in AddEmptiesToPackingListResponse. A
 * PackingEmptiesItem gives its index, row and position numbers, item, dimensions and weight,
 * owning document and Level, and lists what it holds as PackingEmptiesItemEntry records. Each
 * entry records a quantity and unit of an item, with source and target stock, lot, serial,
 * descriptions and GTIN.
 */
using System.Collections.Generic;

namespace OBDALIA.Mobile.ConnectionModels.Models.Areas.OrderProcessing.Shipment
{
    public class PackingEmptiesItem
    {
        public long? Inx { get; set; }

        public long? RowNumber { get; set; }

        public string ItemNumber { get; set; }

        public string ItemDescription1 { get; set; }

        public decimal? Height { get; set; }

        public decimal? Length { get; set; }

        public decimal? Width { get; set; }

        public decimal? Weight { get; set; }

        public long? DocumentInx { get; set; }

        public PackingListEmptiesDocumentType DocumentType { get; set; }

        public string PosNumber { get; set; }

        public int? Level { get; set; }

        /// <summary>
        /// HasContent is a plain bool kept apart from the entries list, so it defaults to false
        /// when unset.
        /// </summary>
        public bool HasContent { get; set; }

        public List<PackingEmptiesItemEntry> PackingEmptiesItemEntries { get; set; }
    }

    public class PackingEmptiesItemEntry
    {
        public decimal Quantity { get; set; }

        public string PositionNumber { get; set; }

        public string ItemNumber { get; set; }

        public long? SourceStockNumber { get; set; }

        public long? TargetStockNumber { get; set; }

        public string LotNumber { get; set; }

        public string SerialNumber { get; set; }

        public string QuantityUnit { get; set; }

        public string ItemDescription1 { get; set; }

        public string ItemDescription2 { get; set; }

        public string ItemDescription3 { get; set; }

        public string GTIN { get; set; }
    }
}
