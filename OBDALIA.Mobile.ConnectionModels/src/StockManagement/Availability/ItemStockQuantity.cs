/*
 * One row of stock figures for an item at a stock and location. It holds the quantity on hand, an
 * optional packaging breakdown, open purchase, open order and commission quantities, the available
 * quantity, location flags and info, the time of the last posting, and serial and lot numbers.
 * StockNumber is a plain long here, unlike the nullable stock numbers in the requests.
 */
namespace OBDALIA.Mobile.ConnectionModels.Models.Areas.StockManagement.Availability
{
    using System;
    using System.Runtime.Serialization;

    public class ItemStockQuantity
    {
        [DataMember]
        public string ItemNumber { get; set; }

        [DataMember]
        public long StockNumber { get; set; }

        [DataMember]
        public string StockLocationName { get; set; }

        [DataMember]
        public string DefaultStockLocationName { get; set; }

        [DataMember]
        public bool IsDefaultStockLocation { get; set; }

        [DataMember]
        public decimal StockQuantity { get; set; }

        [DataMember]
        public decimal? PackagingQuantity { get; set; }

        [DataMember]
        public decimal? PackagingContent { get; set; }

        [DataMember]
        public string PackagingUnit { get; set; }

        /// <summary>
        /// These quantities are plain decimals sent as given; the class does not compute
        /// AvailableQuantity from the others.
        /// </summary>
        [DataMember]
        public decimal OpenPurchaseQuantity { get; set; }

        [DataMember]
        public decimal OpenOrderQuantity { get; set; }

        [DataMember]
        public decimal CommissionQuantity { get; set; }

        [DataMember]
        public decimal AvailableQuantity { get; set; }

        [DataMember]
        public bool IsItemClean { get; set; }

        [DataMember]
        public bool IsLocationLocked { get; set; }

        [DataMember]
        public bool IsFifoLocation { get; set; }

        [DataMember]
        public string StockLocationInfo { get; set; }

        [DataMember]
        public DateTime? LastLocationPosting { get; set; }

        /// <summary>
        /// Serial and lot numbers come as one string each, not a list, so any splitting is up to
        /// the reader.
        /// </summary>
        [DataMember]
        public string SerialNumbers { get; set; }

        [DataMember]
        public string LotNumbers { get; set; }
    }
}
