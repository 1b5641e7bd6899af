/*
 * Plain class without data contract attributes for one extra consumption line: two nullable long
 * keys, item number and descriptions, unit, per-unit quantity, unit price and planned quantity.
 */
namespace OBDALIA.Mobile.ConnectionModels.Models.Areas.Production.AssemblyOrders
{
    public class AdditionalConsumptionItem
    {
        public long? Faposinx { get; set; }

        public long? ProductionFaposinx { get; set; }

        public string ItemNumber { get; set; }

        public string ItemDescription1 { get; set; }

        public string ItemDescription2 { get; set; }

        public string QuantityUnit { get; set; }

        public decimal QuantityPerUnit { get; set; }

        public decimal PriceUnit { get; set; }

        public decimal PlannedQuantity { get; set; }
    }
}
