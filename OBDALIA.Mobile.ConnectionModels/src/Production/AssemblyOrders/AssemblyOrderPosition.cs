/*
 * Describes one assembly order position as a flat property bag with no behaviour and no
 * validation. The production-lines, material-positions and unconsumed-material queries return
 * lists of it. The current-work-step, next-work-step and work-step-item queries return single
 * positions. So one shape serves work steps, produced lines and material lines. Nearly every key,
 * number and date is nullable and may arrive missing, while the two enums and the bool flags
 * always hold a value.
 */
using System;

namespace OBDALIA.Mobile.ConnectionModels.Models.Areas.Production.AssemblyOrders
{
    public class AssemblyOrderPosition
    {
        /// <summary>
        /// The position's own key is nullable, so a position built on the client can exist before
        /// it has one.
        /// </summary>
        public long? Inx { get; set; }
        public long? AssemblyOrderInx { get; set; }
        public long? ItemInx { get; set; }
        public string ItemNumber { get; set; }
        public string ItemVersion { get; set; }
        public string ItemDescription1 { get; set; }
        public string ItemDescription2 { get; set; }
        public string ItemDescription3 { get; set; }
        public string Text { get; set; }
        public int? PriceUnit { get; set; }
        public long? ProductionCostCenter { get; set; }
        public AssemblyOrderPositionType PositionType { get; set; }
        public DispoStatus DispoStatus { get; set; }
        public DateTime? Date { get; set; }
        public int? PosNumber { get; set; }
        public string SupplierName { get; set; }
        public long? SupplierNumber { get; set; }
        public bool IsEuroConverted { get; set; }
        public long? StockNumber { get; set; }
        public long? StockLocationNumber { get; set; }
        /// <summary>
        /// Both quantities are nullable decimals, so fractional amounts are allowed and a missing
        /// value stays null rather than reading as zero.
        /// </summary>
        public decimal? Quantity { get; set; }
        public decimal? ChildQuantity { get; set; }
        public string SerialNumber { get; set; }
        public int? CountAssignedSerialNumbers { get; set; }
        public string LotNumber { get; set; }
        public decimal? AveragePurchasePrice { get; set; }
        public decimal? LastPurchasePrice { get; set; }
        public decimal? CostPriceInPriceUnit1 { get; set; }
        public decimal? PurchasePricePostCalc { get; set; }
        public decimal? SalesPrice { get; set; }
        public DateTime? PurchaseDate { get; set; }
        public int? StatusOfMaterialCoverage { get; set; }
        public DateTime? MaterialCoverageCalcDate { get; set; }
        public long? ParentInx { get; set; }
        public long? FAPosInxManufact { get; set; }
        public long? APosInx { get; set; }
        public string SubAssemblyOrderNumber { get; set; }
        public bool IsFailurePartTransfer { get; set; }
        public long? TransferIndex { get; set; }
        public long? LsPosInx { get; set; }
        public bool IsWorkingProcessFinished { get; set; }
        public bool HasPurchaseOrderApproval { get; set; }
        public bool IsAccountTransferred { get; set; }
        public bool IsFixed { get; set; }
        public bool IsWholeQuantityUnit { get; set; }
        public bool IsTechnicalApproved { get; set; }
        public bool IsCommercialApproved { get; set; }
        public bool WithoutProductionStockPosting { get; set; }
        public bool NoConsumptionBooking { get; set; }
        public DateTime? CreateDate { get; set; }
        public string CreateUserName { get; set; }
        public DateTime? ModifyDate { get; set; }
        public string ModifyUserName { get; set; }

        /// <summary>
        /// Unlike every other flag here, IsNotBooked starts as true on a new instance, so a
        /// position built in code counts as unbooked until something sets it to false.
        /// </summary>
        public bool IsNotBooked { get; set; } = true;
    }
}
