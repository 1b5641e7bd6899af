/*
 * Carries one assembly order as plain settable properties: the order header, the item it produces
 * with its quantities, flags for serial or lot duty and run state, the current work step with its
 * user, cost center and period, and two Done-of-Total counts. Nothing here computes or checks a
 * value, so whoever fills it must keep the fields consistent with each other.
 */
using System;
using System.Collections.Generic;

namespace OBDALIA.Mobile.ViewModels.Models.Production.AssemblyOrder
{
    /// <summary>
    /// An assembly order with the state of its current work step.
    /// </summary>
    public class AssemblyOrderModel
    {
        public long? Inx { get; set; }

        public long? Aposinx { get; set; }

        public string AssemblyOrderNumber { get; set; }

        public string ParentAssemblyOrderNumber { get; set; }

        public DateTime? Date { get; set; }

        public DateTime? BeginDate { get; set; }

        public long? SupplierNumber { get; set; }

        public string SearchKey { get; set; }

        public long? OrgUnit { get; set; }

        public long? ProjectNumber { get; set; }

        public string InfoText { get; set; }

        public string ItemNumber { get; set; }

        public long? ItemInx { get; set; }

        public string Description1 { get; set; }

        public string Description2 { get; set; }

        public string Description3 { get; set; }

        public string QuantityUnit { get; set; }

        /// <summary>
        /// Not nullable like PurchasePrice, so an unset price unit reads as 0 rather than null.
        /// </summary>
        public decimal PriceUnit { get; set; }

        public decimal? PurchasePrice { get; set; }

        /// <summary>
        /// Both quantities may be null, so comparing produced with total, e.g. 3 of 10, must handle
        /// null first.
        /// </summary>
        public decimal? TotalQuantity { get; set; }

        public decimal? ProducedQuantity { get; set; }

        public string SetupLocation { get; set; }

        public bool IsFinished { get; set; }

        public bool IsSerialMandatory { get; set; }

        public bool IsLotMandatory { get; set; }

        public bool IsRunning { get; set; }

        /// <summary>
        /// A plain int, so a count of 0 cannot be told apart from one never set.
        /// </summary>
        public int WorkStepCount { get; set; }

        /// <summary>
        /// Next and current step are separate nullable indexes; null means no such step is set.
        /// </summary>
        public long? NextWorkStepInx { get; set; }

        public long? CurrentWorkStepInx { get; set; }

        public string CurrentWorkStepUser { get; set; }

        public long? CurrentWorkStepUserInx { get; set; }

        public long? CurrentWorkStepUserId { get; set; }

        public string CurrentWorkStepDescription { get; set; }

        public string CurrentWorkStepLongtext { get; set; }

        public long? CurrentWorkStepCostCenterNumber { get; set; }

        public DateTime? CurrentWorkStepPeriodBegin { get; set; }

        public DateTime? CurrentWorkStepPeriodEnd { get; set; }

        /// <summary>
        /// Not nullable, so when never set it holds TimeSpan.Zero instead of null.
        /// </summary>
        public TimeSpan CurrentWorkStepDurationPrevious { get; set; }

        /// <summary>
        /// The positions that need a serial or lot number, each with the numbers given so far.
        /// </summary>
        public Dictionary<long, List<string>> PositionsWithSerialOrLot { get; set; }

        /// <summary>
        /// The two progress counts are separate objects, and either may be null when not filled.
        /// </summary>
        public RecordData ItemsData { get; set; }

        public RecordData RecordsData { get; set; }
    }
}
