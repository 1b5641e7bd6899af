/*
 * Defines the lookup of one assembly order and the shapes it returns. The request can identify the
 * order by internal key, by production position key or by order number, and uses four With flags
 * to ask for groups of positions. The response returns one FoundAssemblyOrder. The same type is
 * also the element of the search response list. FoundAssemblyOrder embeds
 * AdditionalAssemblyOrderInformation, which summarizes progress on the current work step.
 * PriceUnit is the only value any of these types checks.
 */
using System;
using System.Runtime.Serialization;

namespace OBDALIA.Mobile.ConnectionModels.Models.Areas.Production.AssemblyOrders
{
	public class FoundAssemblyOrder
	{
        [DataMember]
        public string AssemblyOrderNumber { get; set; }

		public long? Inx { get; set; }

		public DateTime? Date { get; set; }

		public long? SupplierNumber { get; set; }

		public string SearchKey { get; set; }

		public long? OrgUnit { get; set; }

		[DataMember]
		public string InfoText { get; set; }

		[DataMember]
		public string ItemNumber { get; set; }

		public long? ItemInx { get; set; }

		[DataMember]
		public string Description1 { get; set; }

		[DataMember]
		public string Description2 { get; set; }

		[DataMember]
		public string Description3 { get; set; }

		public decimal? PurchasePrice { get; set; }

		[DataMember]
		public string QuantityUnit { get; set; }

		[DataMember]
		public decimal? TotalQuantity { get; set; }


		/// <summary>
		/// Starts at one, so an instance whose PriceUnit is never set reads one, not zero.
		/// </summary>
		decimal _PriceUnit = decimal.One;
		[DataMember]
		public decimal PriceUnit
		{
			get
			{
				return this._PriceUnit;
			}
			set
			{
				// Replaces zero with one, so the property never returns zero. Setting 0 stores 1
				// and setting 100 stores 100. A negative value such as -5 is kept as it is,
				// because only zero is replaced.
				this._PriceUnit = value != decimal.Zero ? value : decimal.One;
			}
		}


		[DataMember]
		public bool IsFinished { get; set; }

		public long? Aposinx { get; set; }

		public long? ProjectNumber { get; set; }

		public string ParentAssemblyOrderNumber { get; set; }

		public bool IsSerialMandatory { get; set; }

		public bool IsLotMandatory { get; set; }

		[DataMember]
		public decimal? ProducedQuantity { get; set; }

		[DataMember]
		public string SetupLocation { get; set; }

		[DataMember]
		public DateTime? BeginDate { get; set; }

		/// <summary>
		/// A list, so one order can offer several delivery quantity units; it may also be null when
		/// none were filled in.
		/// </summary>
		[DataMember]
		public System.Collections.Generic.List<OBDALIA.Mobile.ConnectionModels.Models.Areas.MasterData.Items.QuantityUnit> DeliveryQuantityUnits { get; set; }

		[DataMember]
		public AdditionalAssemblyOrderInformation AdditionalAssemblyOrderInformation { get; set; }
	}

    public class AdditionalAssemblyOrderInformation
    {
        [DataMember]
        public int WorkStepCount { get; set; }

        [DataMember]
        public DateTime? CurrentWorkStepPeriodBegin { get; set; }

        [DataMember]
        public DateTime? CurrentWorkStepPeriodEnd { get; set; }

        /// <summary>
        /// Unlike the begin and end times around it, this duration is not nullable, so an unset
        /// value reads as TimeSpan.Zero.
        /// </summary>
        [DataMember]
        public TimeSpan CurrentWorkStepDurationPrevious { get; set; }

        [DataMember]
        public string CurrentWorkStepDescription { get; set; }

        [DataMember]
        public string CurrentWorkStepLongtext { get; set; }

        [DataMember]
        public string CurrentWorkStepUser { get; set; }

        [DataMember]
        public long? CurrentWorkStepUserId { get; set; }

        [DataMember]
        public long? CurrentWorkStepUserInx { get; set; }

        [DataMember]
        public long? NextWorkStepInx { get; set; }

        [DataMember]
        public long? CurrentWorkStepInx { get; set; }

        [DataMember]
        public string CurrentWorkStepItemNumber { get; set; }

        [DataMember]
        public long? CurrentWorkStepCostCenterNumber { get; set; }

        /// <summary>
        /// The Done and Total counts for items and records are plain ints that read 0 when unset,
        /// so an empty result shows 0 of 0 rather than null. Their Next values are longs.
        /// </summary>
        [DataMember]
        public int CurrentWorkStepItemsDone { get; set; }

        [DataMember]
        public int CurrentWorkStepItemsTotal { get; set; }

        [DataMember]
        public long CurrentWorkStepItemsNext { get; set; }

        [DataMember]
        public int CurrentWorkStepRecordsDone { get; set; }

        [DataMember]
        public int CurrentWorkStepRecordsTotal { get; set; }

        [DataMember]
        public long CurrentWorkStepRecordsNext { get; set; }

        /// <summary>
        /// Each long key maps to a list of strings, so several values can belong to one key.
        /// </summary>
        [DataMember]
        public System.Collections.Generic.Dictionary<long, System.Collections.Generic.List<string>> PositionsWithSerialOrLot { get; set; }

        [DataMember]
        public bool IsRunning { get; set; }
    }

    
    [DataContract]
    public class GetAssemblyOrderRequest : ServiceRequest
    {
        /// <summary>
        /// The three identifiers are all optional, and this type sets no rule on how many of them a
        /// caller supplies.
        /// </summary>
        [DataMember]
        public long? AssemblyOrderInx { get; set; }

		[DataMember]
		public long? AssemblyOrderProductionPositionInx { get; set; }

        [DataMember]
        public string AssemblyOrderNumber { get; set; }

        /// <summary>
        /// Each With flag is false unless the caller sets it.
        /// </summary>
        [DataMember]
        public bool WithRootPositions { get; set; }

        [DataMember]
        public bool WithAdditionalPositions { get; set; }

        [DataMember]
        public bool WithProducedPositions { get; set; }

        [DataMember]
        public bool WithConsumedPositions { get; set; }
    }

    [DataContract]
    public class GetAssemblyOrderResponse : ServiceResponse
    {
        [DataMember]
        public FoundAssemblyOrder AssemblyOrder { get; set; }
    }
}
