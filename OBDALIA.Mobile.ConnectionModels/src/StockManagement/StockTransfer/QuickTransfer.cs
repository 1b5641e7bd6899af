using System.Collections.Generic;
using System.Runtime.Serialization;
using OBDALIA.Mobile.ConnectionModels.Models.Areas.MasterData.Items;

namespace OBDALIA.Mobile.ConnectionModels.Models.Areas.StockManagement.StockTransfer
{
    /// <summary>
    /// Transfer goods from one storage location to another
    /// </summary>
    [DataContract]
    public class QuickTransferRequest : ServiceRequest
    {
        /// <summary>
        /// Note number for quick transfer
        /// </summary>
        [DataMember]
        public long? StockTransferNoteNumber { get; set; }

        /// <summary>
        /// Number of customer / vendor order
        /// </summary>
        [DataMember]
        public long? OrderInx { get; set; }

        /// <summary>
        /// Number of delivery proposal
        /// </summary>
        [DataMember]
        public long? DeliveryProposalNumber { get; set; }

        /// <summary>
        /// Alternative list of items and quantities
        /// </summary>
        [DataMember]
        public List<QuickTransferItem> Items { get; set; }

        /// <summary>
        /// Type of quick transfer
        /// </summary>
        [DataMember]
        public QuickTransferPositionType TransferType { get; set; }

        /// <summary>
        /// Additional booking info for stock transfer
        /// </summary>
        [DataMember]
        public string BookingInfo { get; set; }

        /// <summary>
        /// Not a nullable flag, so an omitted value arrives as false.
        /// </summary>
        [DataMember]
        public bool UseSmartCenterConsignmentBooking { get; set; }

        /// <summary>
        /// Perform stock check
        /// </summary>
        [DataMember]
        public bool CheckItemStockLevel { get; set; }

        /// <summary>
        /// When false, dispatch consignment nodes are not checked
        /// </summary>
        [DataMember]
        public bool CheckForConsignmentNotes { get; set; }

        /// <summary>
        /// If set, quick transfer is executed for packaging units (empty boxes, wooden pallets, etc.)
        /// </summary>
        [DataMember]
        public long? ParentPackingEmptiesInx { get; set; }

        /// <summary>
        /// If set, quick transfer is executed without stock posting
        /// </summary>
        [DataMember]
        public bool? WithoutStockPosting { get; set; }
    }

    /// <summary>
    /// Returns the note number so later calls such as GetQuickTransferItems or FinishQuickTransfer
    /// can refer to the same note.
    /// </summary>
    [DataContract]
    public class QuickTransferResponse : ServiceResponse
    {
        /// <summary>
        /// Note number for quick transfer
        /// </summary>
        [DataMember]
        public long? StockTransferNoteNumber { get; set; }

        [DataMember]
        public long? SourceStockNumber { get; set; }

        [DataMember]
        public string SourceStockLocationName { get; set; }

        [DataMember]
        public long? TargetStockNumber { get; set; }

        [DataMember]
        public string TargetStockLocationName { get; set; }
    }

    /// <summary>
    /// Not a DataContract, so all public properties are serialised by default.
    /// </summary>
    public class QuickTransferItem
    {
        public long? Inx { get; set; }

        public string ItemNumber { get; set; }

        public string ItemDescription1 { get; set; }

        public long? SourceStockNumber { get; set; }

        public string SourceStockLocationName { get; set; }

        public long? SourceStockLocationNumber { get; set; }

        public long? TargetStockNumber { get; set; }

        public string TargetStockLocationName { get; set; }

        public long? TargetStockLocationNumber { get; set; }

        /// <summary>
        /// Non-nullable, so an item without a quantity arrives as zero.
        /// </summary>
        public decimal Quantity { get; set; }

        public string QuantityUnit { get; set; }

        /// <summary>
        /// Null or empty when the item carries no serial or lot numbers.
        /// </summary>
        public List<SerialLotQuantity> SerialLotQuantities { get; set; }

        public long? AposInx { get; set; }

        public long? FaPosInx { get; set; }

        public string TargetPackagingUnit { get; set; }
    }
}
