namespace OBDALIA.Mobile.ConnectionModels.Models.Areas.OrderProcessing.Consignment
{
    using System.Collections.Generic;

    /// <summary>
    /// One line of a delivery proposal. It has no DataContract attribute, unlike the requests and
    /// responses.
    /// </summary>
    public class DeliveryProposalItem
    {
        public string ItemNumber { get; set; }

        public long? StockNumber { get; set; }

        public long? StockLocationNumber { get; set; }

        public string StockLocationName { get; set; }

        /// <summary>
        /// Plain int, so a missing value reads as 0.
        /// </summary>
        public int SortCode { get; set; }

        /// <summary>
        /// the quantity which can be delivered regarding the stock quantity
        /// </summary>
        public decimal DeliverableQuantity { get; set; }

        /// <summary>
        /// the quantity unit which can be delivered regarding the stock quantity
        /// </summary>
        public string QuantityUnit { get; set; }

        /// <summary>
        /// the quantity which can be delivered regarding the stock quantity conveted to packaging units
        /// </summary>
        public decimal? DeliverableQuantityInPackagingUnit { get; set; }

        /// <summary>
        /// the packaging unit which can be delivered regarding the stock quantity
        /// </summary>
        public string PackagingUnit { get; set; }
        
        /// <summary>
        /// the packaging unit content which can be delivered regarding the stock quantity
        /// </summary>
        public decimal? PackagingUnitContent { get; set; }

        /// <summary>
        /// the open quantity which can be delivered regarding all open orders
        /// </summary>
        public decimal OpenQuantity { get; set; }

        /// <summary>
        /// The quantity and packaging members above are described relative to the stock quantity,
        /// while OpenQuantity covers all open orders.
        /// </summary>
        public string ItemDescription { get; set; }

        public bool IsLotMandatory { get; set; }
        
        public bool IsSerialMandatory { get; set; }

        public bool IsSerialForSaleMandatory { get; set; }

        public string MasterDataItemDescription1 { get; set; }

        public string MasterDataItemDescription2 { get; set; }

        public string MasterDataItemDescription3 { get; set; }

        public string ItemType { get; set; }

        public bool IsItemWithoutScan { get; set; }

        /// <summary>
        /// Plain decimal that starts at 0. Compare it with DeliverableQuantity to see what is still
        /// left to scan.
        /// </summary>
        public decimal ScannedQuantity { get; set; }

        public string DeliveryTerms { get; set; }

        public string ShippingType { get; set; }

        public string ShippingInfo { get; set; }

        /// <summary>
        /// Can be null when it is not filled in. Callers should check before iterating.
        /// </summary>
        public List<long> OrderNumbers { get; set; }

        public string LotNumber { get; set; }

        public string GTIN { get; set; }
    }
}
