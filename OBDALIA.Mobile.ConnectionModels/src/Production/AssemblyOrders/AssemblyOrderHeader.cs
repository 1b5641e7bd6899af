/*
 * Flat header of an assembly order with no serialization attributes: identity and status, the item
 * being assembled and its quantities, currency and prices, planning dates and calendar weeks,
 * verification, packing, printing and shipping state, and creation and modification stamps. Most
 * numeric and date members are nullable, so an unset value stays distinct from zero. The
 * exceptions are PriceUnit, which starts at 0, Priority, which starts at 1, and the bool flags,
 * which start false.
 */
namespace OBDALIA.Mobile.ConnectionModels.Models.Areas.Production.AssemblyOrders
{
    using System;

    public class AssemblyOrderHeader
    {
        public string AssemblyOrderNumber { get; set; }

        public long? Inx { get; set; }

        public string ProductionTargetType { get; set; }

        public string AssemblyOrderStatus { get; set; }

        public DateTime? Date { get; set; }

        public string Category { get; set; }

        public string Keyword { get; set; }

        public long? OrgUnit { get; set; }

        public string PosNumber { get; set; }

        public string Currency { get; set; }

        /// <summary>
        /// Currency, CurrencyRate and CurrencyUnit travel together with IsEuroConverted, and no
        /// price member below carries its own currency code.
        /// </summary>
        public decimal? CurrencyRate { get; set; }

        public decimal? CurrencyUnit { get; set; }

        public bool IsEuroConverted { get; set; }

        public string ItemNumber { get; set; }

        public long? ItemInx { get; set; }

        public string ItemDescription { get; set; }

        public string ItemVersion { get; set; }

        public long? AssemblyItemVersion { get; set; }

        public string AssemblyItemVariant { get; set; }

        /// <summary>
        /// All four quantities are nullable and set independently; nothing here keeps MinQuantity
        /// below Quantity.
        /// </summary>
        public decimal? Quantity { get; set; }

        public decimal? MinQuantity { get; set; }

        public decimal? OriginalQuantity { get; set; }

        public decimal? TotalQuantity { get; set; }

        /// <summary>
        /// This is the only non-nullable decimal in the header, so an unset value reads as 0
        /// instead of null.
        /// </summary>
        public decimal PriceUnit { get; set; }

        public long? SupplierNumber { get; set; }

        public long? APosInx { get; set; }

        public long? OrderNumber { get; set; }

        public string ManufacturingAssemblyOrderNumber { get; set; }

        public string ParentAssemblyOrderNumber { get; set; }

        public string Reference { get; set; }

        public string ProjectName { get; set; }

        public long? ProjectNumber { get; set; }

        public string PersonInChargeEmployeeName { get; set; }

        public long? PersonInChargeEmployeeNumber { get; set; }

        public bool UseDetailedProductionPlanning { get; set; }

        /// <summary>
        /// The backing field starts at 1, so a new header reports Priority 1 until it is set. The
        /// setter does no checking, so 0 or negative values are stored as given.
        /// </summary>
        private int _Priority = 1;
        public int Priority
        {
            get { return this._Priority; }
            set { this._Priority = value; }
        }

        public long? Ranking { get; set; }

        /// <summary>
        /// Start and end each have a nullable date and a separate calendar week string, and this
        /// class does not derive either one from the other.
        /// </summary>
        public DateTime? ManufacturingStartDate { get; set; }

        public bool IsFixedStartDate { get; set; }

        public string StartCalenderWeek { get; set; }

        public DateTime? ManufacturingEndDate { get; set; }

        public string EndCalenderWeek { get; set; }

        public DateTime? CustomerDeliveryDate { get; set; }

        public DateTime? PlannedStartDate { get; set; }

        public DateTime? PlannedEndDate { get; set; }

        public DateTime? SetupTime { get; set; }

        public long? CostUnit { get; set; }

        public decimal? MarkupPercent { get; set; }

        public decimal? PlannedPurchasePrice { get; set; }

        public decimal? ActualPurchasePrice { get; set; }

        public decimal? ManualPurchasePrice { get; set; }

        public decimal? PostCalcPurchasePrice { get; set; }

        public decimal? TotalCostCenterTimeAmount { get; set; }

        public decimal? WagePrintingCosts { get; set; }

        /// <summary>
        /// Each verification, packing and printing flag sits beside a nullable date and a user
        /// name. Nothing ties them together, so a flag and its date can disagree.
        /// </summary>
        public bool IsVerified { get; set; }

        public DateTime? VerifiedDate { get; set; }

        public string VerifiedUserName { get; set; }

        public int? StatusOfMaterialCoverage { get; set; }

        public DateTime? MaterialCoverageCalcDate { get; set; }

        public string InfoText { get; set; }

        public bool IsPacked { get; set; }

        public DateTime? PackingDate { get; set; }

        public string PackingUserName { get; set; }

        public bool IsShipped { get; set; }

        public bool IsPrinted { get; set; }

        public string PrintSettings { get; set; }

        public DateTime? PrintDate { get; set; }

        public bool IsBdeExported { get; set; }

        public bool HasPurchaseApproval { get; set; }

        public bool IsFinished { get; set; }

        public bool IsApprovedForConsignment { get; set; }

        public bool IsIndividual { get; set; }

        public bool IsLockedForConsignment { get; set; }

        public bool IsSupplierDeclaration { get; set; }

        public bool IsSimulationAssemblyOrder { get; set; }

        /// <summary>
        /// Create, modify and timestamp audit values are each a nullable date plus a user name
        /// string, and this class fills none of them.
        /// </summary>
        public DateTime? CreateDate { get; set; }

        public string CreateUserName { get; set; }

        public DateTime? ModifyDate { get; set; }

        public string ModifyUserName { get; set; }

        public DateTime? TimeStampDate { get; set; }

        public string TimeStampUser { get; set; }
    }
}
