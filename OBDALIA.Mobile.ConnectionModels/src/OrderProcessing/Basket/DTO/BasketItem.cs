/*
 * One basket line: item, quantity with unit and factor, three description lines, stock and stock
 * location, serial and lot quantities, and follow-up details. Nullable members stay null when not
 * sent. Quantity, however, is a plain decimal that reads 0, and the four follow-up flags read
 * false, so a missing value cannot be told apart from an explicit zero or false.
 */
namespace OBDALIA.Mobile.ConnectionModels.Models.Areas.OrderProcessing.Basket.DTO
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using OBDALIA.Mobile.ConnectionModels.Models.Areas.MasterData.Items;

    public class BasketItem
    {
        [DataMember]
        public long? Inx { get; set; }

        [DataMember]
        public string ItemNumber { get; set; }

        [DataMember]
        public decimal Quantity { get; set; }

        [DataMember]
        public string QuantityUnit { get; set; }

        /// <summary>
        /// Nullable unlike Quantity, so an unset factor is null rather than 0.
        /// </summary>
        [DataMember]
        public decimal? QuantityUnitFactor { get; set; }

        [DataMember]
        public string ItemDescription1 { get; set; }

        [DataMember]
        public string ItemDescription2 { get; set; }

        [DataMember]
        public string ItemDescription3 { get; set; }

        [DataMember]
        public long? StockNumber { get; set; }

        [DataMember]
        public string StockLocationName { get; set; }

        /// <summary>
        /// Holds SerialNumber if more than one record exists in SerialLotQuantities list
        /// </summary>
        [DataMember]
        private string _SerialNumber { get; set; }

        /// <summary>
        /// Holds LotNumber if more than one record exists in SerialLotQuantities list
        /// </summary>
        [DataMember] 
        private string _LotNumber { get; set; }

        [DataMember]
        public List<SerialLotQuantity> SerialLotQuantities { get; set; }

        [DataMember]
        public bool HasFollowUpItems { get; set; }

        [DataMember]
        public bool IsFollowUpItem { get; set; }

        [DataMember]
        public bool HoldFollowUpQuantity { get; set; }

        [DataMember]
        public bool IsFollowUpMandatory { get; set; }

        [DataMember]
        public decimal? ParentQuantityFactor { get; set; }

        /// <summary>
        /// Typed like Inx, so it can hold another line's Inx value; it is null when not sent.
        /// </summary>
        [DataMember]
        public long? ParentInx { get; set; }
    }
}
