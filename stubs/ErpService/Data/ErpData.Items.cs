// Stand-in for the ERP web service: data of the Items area (items, barcodes, packaging units, item
// suppliers).
namespace ErpService;

public partial class ErpData
{
    public List<ItemRow> Items { get; set; } = new List<ItemRow>();
    public List<ItemBarcodeRow> ItemBarcodes { get; set; } = new List<ItemBarcodeRow>();
    public List<ItemPackagingUnitRow> ItemPackagingUnits { get; set; } = new List<ItemPackagingUnitRow>();
    public List<ItemSupplierRow> ItemSuppliers { get; set; } = new List<ItemSupplierRow>();

    /// <summary>Item numbers are compared without case.</summary>
    public ItemRow FindItem(string itemNumber)
    {
        return Items.FirstOrDefault(i => string.Equals(i.ItemNumber, itemNumber, StringComparison.OrdinalIgnoreCase));
    }
}

public class ItemRow
{
    public long Inx { get; set; }
    public string ItemNumber { get; set; }
    public string ItemName { get; set; }

    /// <summary>Base quantity unit, e.g. "Stk".</summary>
    public string QuantityUnit { get; set; }

    public bool IsLotMandatory { get; set; }
    public bool IsSerialMandatory { get; set; }
    public bool IsEndProduct { get; set; }

    /// <summary>Empties (pallets, crates); named like SearchItemsFilterKey.Emption.</summary>
    public bool Emption { get; set; }
}

public class ItemBarcodeRow
{
    public long Inx { get; set; }
    public string ItemNumber { get; set; }
    public string Barcode { get; set; }
    public string QuantityUnit { get; set; }
    public long? SupplierNumber { get; set; }
}

public class ItemPackagingUnitRow
{
    public string ItemNumber { get; set; }
    public string PackagingUnit { get; set; }

    /// <summary>How many base units one packaging unit holds.</summary>
    public decimal? Content { get; set; }

    public decimal? Length { get; set; }
    public decimal? Width { get; set; }
    public decimal? Depth { get; set; }
}

public class ItemSupplierRow
{
    public string ItemNumber { get; set; }
    public long SupplierNumber { get; set; }
}
