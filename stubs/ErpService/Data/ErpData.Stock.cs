// Stand-in for the ERP web service: data of the stocks (stocks, stock locations, quantities per item,
// location and serial/lot number, serial numbers, lots, and the layouts of stock prints).
using OBDALIA.Mobile.ConnectionModels.Models.Areas.StockManagement.StockLocations;

namespace ErpService;

public partial class ErpData
{
    public List<StockRow> Stocks { get; set; } = new List<StockRow>();
    public List<StockLocationRow> StockLocations { get; set; } = new List<StockLocationRow>();
    public List<StockQuantityRow> StockQuantities { get; set; } = new List<StockQuantityRow>();
    public List<SerialNumberRow> SerialNumbers { get; set; } = new List<SerialNumberRow>();
    public List<LotRow> Lots { get; set; } = new List<LotRow>();
    public List<StockPrintLayoutRow> StockPrintLayouts { get; set; } = new List<StockPrintLayoutRow>();

    public StockRow FindStock(long? stockNumber)
    {
        return Stocks.FirstOrDefault(s => s.StockNumber == stockNumber);
    }

    /// <summary>Location names are compared without case.</summary>
    public StockLocationRow FindStockLocation(long? stockNumber, string name)
    {
        return StockLocations.FirstOrDefault(l => l.StockNumber == stockNumber && string.Equals(l.StockLocationName, name, StringComparison.OrdinalIgnoreCase));
    }

    /// <summary>The quantity rows of an item at one location (all serial/lot numbers).</summary>
    public IEnumerable<StockQuantityRow> QuantitiesAt(string itemNumber, long? stockNumber, string locationName)
    {
        return StockQuantities.Where(q => q.ItemNumber == itemNumber && q.StockNumber == stockNumber && string.Equals(q.StockLocationName, locationName, StringComparison.OrdinalIgnoreCase));
    }

    /// <summary>
    /// Adds (or with a negative quantity takes) stock of an item at a location, for one serial/lot
    /// number or none; a row that reaches 0 is removed.
    /// </summary>
    public void Book(string itemNumber, long stockNumber, string locationName, string serialLotNumber, decimal quantity)
    {
        StockQuantityRow row = QuantitiesAt(itemNumber, stockNumber, locationName).FirstOrDefault(q => q.SerialLotNumber == serialLotNumber);
        if (row == null)
        {
            row = new StockQuantityRow { ItemNumber = itemNumber, StockNumber = stockNumber, StockLocationName = FindStockLocation(stockNumber, locationName).StockLocationName, SerialLotNumber = serialLotNumber };
            StockQuantities.Add(row);
        }
        row.Quantity += quantity;
        if (row.Quantity == 0)
            StockQuantities.Remove(row);
    }
}

public class StockRow
{
    public long StockNumber { get; set; }
    public string Description { get; set; }
    public bool IsActive { get; set; }
    public bool IsStockLocationMandatory { get; set; }
}

public class StockLocationRow
{
    public long StockLocationNumber { get; set; }
    public long StockNumber { get; set; }
    public string StockLocationName { get; set; }

    /// <summary>The item whose default (storage) location this is in its stock, if any.</summary>
    public string DefaultItemNumber { get; set; }

    /// <summary>The properties that are true for this location (IsActive, IsPickup, ...).</summary>
    public List<StockLocationProperty> Properties { get; set; } = new List<StockLocationProperty>();

    /// <summary>Set when a pallet location is handed out by GetPalletStockLocation.</summary>
    public string ReservationInfo { get; set; }

    public bool Has(StockLocationProperty property)
    {
        return Properties.Contains(property);
    }
}

public class StockQuantityRow
{
    public string ItemNumber { get; set; }
    public long StockNumber { get; set; }
    public string StockLocationName { get; set; }

    /// <summary>Serial or lot number; null for items without.</summary>
    public string SerialLotNumber { get; set; }

    public decimal Quantity { get; set; }
}

public class SerialNumberRow
{
    public string ItemNumber { get; set; }
    public string SerialNumber { get; set; }
    public long? SupplierNumber { get; set; }
    public string SupplierSerialNumber { get; set; }
}

public class LotRow
{
    public string ItemNumber { get; set; }
    public string LotNumber { get; set; }
    public long? SupplierNumber { get; set; }
    public DateTime? ManufacturingDate { get; set; }
    public DateTime? ExpirationDate { get; set; }
    public decimal? InfoPrice { get; set; }
    public string InfoText { get; set; }
}

public class StockPrintLayoutRow
{
    /// <summary>"StockSummary" or "StockLocationLabel".</summary>
    public string Document { get; set; }
    public string PrintLayout { get; set; }

    /// <summary>Used when a request names no layout.</summary>
    public bool IsDefault { get; set; }
}
