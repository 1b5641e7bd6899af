// Stand-in for the ERP web service: data of the inventories (stocktakings and their count lines).
namespace ErpService;

public partial class ErpData
{
    public List<InventoryRow> Inventories { get; set; } = new List<InventoryRow>();
    public List<InventoryLineRow> InventoryLines { get; set; } = new List<InventoryLineRow>();
}

public class InventoryRow
{
    public long InventoryNumber { get; set; }
    public long StockNumber { get; set; }
    public string Description { get; set; }
}

/// <summary>
/// One item at one location of an inventory: the book quantity when counting began (planned) and
/// what was counted (null until counted).
/// </summary>
public class InventoryLineRow
{
    public long Inx { get; set; }
    public long InventoryNumber { get; set; }
    public string ItemNumber { get; set; }
    public string StockLocationName { get; set; }
    public decimal PlannedQuantity { get; set; }
    public decimal? ActualQuantity { get; set; }
    public long? CountListNumber { get; set; }
    public DateTime? BookingDate { get; set; }
}
