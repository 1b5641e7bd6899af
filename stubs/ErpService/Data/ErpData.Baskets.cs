// Stand-in for the ERP web service: data of the Basket area (baskets of the customers and their items).
using OBDALIA.Mobile.ConnectionModels.Models.Areas.MasterData.Items;

namespace ErpService;

public partial class ErpData
{
    public List<BasketRow> Baskets { get; set; } = new List<BasketRow>();
    public List<BasketItemRow> BasketItems { get; set; } = new List<BasketItemRow>();

    /// <summary>
    /// How many base units one of the given unit holds: 1 for the item's base unit (or none given),
    /// the content of one of its packaging units, or null when the item has no such unit.
    /// </summary>
    public decimal? UnitFactor(ItemRow item, string unit)
    {
        if (string.IsNullOrEmpty(unit) || string.Equals(unit, item.QuantityUnit, StringComparison.OrdinalIgnoreCase))
            return 1;
        return ItemPackagingUnits.FirstOrDefault(p => p.ItemNumber == item.ItemNumber && string.Equals(p.PackagingUnit, unit, StringComparison.OrdinalIgnoreCase))?.Content;
    }
}

/// <summary>Basket header; the customer's address is read from Customers.</summary>
public class BasketRow
{
    public long BasketNumber { get; set; }
    public long CustomerNumber { get; set; }
    public DateTime? DeliveryDate { get; set; }
    public string ShippingType { get; set; }
    public string PurchaseOrderNumber { get; set; }
}

public class BasketItemRow
{
    /// <summary>Line index, unique over all baskets (DeleteBasketRequest.ItemIndexes).</summary>
    public long Inx { get; set; }
    public long BasketNumber { get; set; }
    public string ItemNumber { get; set; }
    public decimal Quantity { get; set; }
    public string QuantityUnit { get; set; }
    public decimal? QuantityUnitFactor { get; set; }
    public long? StockNumber { get; set; }
    public string StockLocationName { get; set; }
    public List<SerialLotQuantity> SerialLotQuantities { get; set; }
}
