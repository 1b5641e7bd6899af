/*
 * Same keys, item number, unit and quantities as AdditionalConsumptionItem without the
 * descriptions, plus an actual quantity.
 */
namespace OBDALIA.Mobile.ConnectionModels.Models.Areas.Production.AssemblyOrders
{
    public class AdditionalConsumptionQuantityItem
    {
        public long? Faposinx { get; set; }

        public long? ProductionFaposinx { get; set; }

        public string ItemNumber { get; set; }

        public string QuantityUnit { get; set; }

        public decimal QuantityPerUnit { get; set; }

        public decimal PriceUnit { get; set; }

        public decimal PlannedQuantity { get; set; }

        /// <summary>
        /// Nullable, unlike PlannedQuantity, so an unrecorded actual amount stays distinct from a
        /// recorded zero.
        /// </summary>
        public decimal? ActualQuantity { get; set; }
    }
}
