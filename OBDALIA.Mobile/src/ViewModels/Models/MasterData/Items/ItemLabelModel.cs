namespace OBDALIA.Mobile.ViewModels.Models.MasterData.Items
{
    /// <summary>
    /// What to print on item labels, and where. Quantity is the number of labels.
    /// </summary>
    public class ItemLabelModel
    {
        public string ItemNumber { get; set; }

        public long? StockNumber { get; set; }

        public string StockLocationName { get; set; }

        public string SerialNumber { get; set; }

        public string LotNumber { get; set; }

        public decimal? Quantity { get; set; }

        public string PrintLayout { get; set; }

        public string PrinterName { get; set; }
    }
}
