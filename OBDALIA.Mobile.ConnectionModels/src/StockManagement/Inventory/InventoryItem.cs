/*
 * Serialized inventory line. It ties an item, with its descriptions, unit, category and lot and
 * serial requirements, to an inventory, a stock and location and a booking date. It also holds
 * purchase and sales prices and planned, actual and difference quantities. Apart from the strings
 * and the three bool flags, every member is nullable, so any of them may be sent as null.
 */
namespace OBDALIA.Mobile.ConnectionModels.Models.Areas.StockManagement.Inventory
{
    using System;
    using System.Runtime.Serialization;

    [DataContract]
    public class InventoryItem
    {
        [DataMember]
        public long? InventoryInx { get; set; }

        [DataMember]
        public long? Inx { get; set; }

        [DataMember]
        public string CorrectionText { get; set; }

        [DataMember]
        public int? RowNumber { get; set; }

        [DataMember]
        public string Category { get; set; }

        [DataMember]
        public string ItemNumber { get; set; }

        [DataMember]
        public long? ItemInx { get; set; }

        [DataMember]
        public string ItemDescription1 { get; set; }

        [DataMember]
        public string ItemDescription2 { get; set; }

        [DataMember]
        public string QuantityUnit { get; set; }

        [DataMember]
        public bool IsLotMandatory { get; set; }

        [DataMember]
        public bool IsSerialMandatory { get; set; }

        [DataMember]
        public decimal? PurchasePrice { get; set; }

        [DataMember]
        public decimal? LastPurchasePrice { get; set; }

        [DataMember]
        public bool IsEuroConverted { get; set; }

        [DataMember]
        public decimal? SalesPrice { get; set; }

        [DataMember]
        public DateTime? BookingDate { get; set; }

        [DataMember]
        public long? StockNumber { get; set; }

        [DataMember]
        public long? StockLocationNumber { get; set; }

        /// <summary>
        /// Difference, actual and planned quantities are three separate members. This class does
        /// not derive the difference from the other two, so the values are sent exactly as set.
        /// </summary>
        [DataMember]
        public decimal? DifferenceQuantity { get; set; }

        [DataMember]
        public decimal? ActualQuantity { get; set; }

        [DataMember]
        public decimal? PlannedQuantity { get; set; }
    }
}
