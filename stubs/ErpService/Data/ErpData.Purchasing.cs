// Stand-in for the ERP web service: data of purchasing (purchase orders with their positions, purchase
// delivery notes with their items).
using OBDALIA.Mobile.ConnectionModels.Models.Areas.MasterData.Items;

namespace ErpService;

public partial class ErpData
{
    public List<PurchaseOrderRow> PurchaseOrders { get; set; } = new List<PurchaseOrderRow>();
    public List<PurchaseOrderPositionRow> PurchaseOrderPositions { get; set; } = new List<PurchaseOrderPositionRow>();
    public List<PurchaseDeliveryNoteRow> PurchaseDeliveryNotes { get; set; } = new List<PurchaseDeliveryNoteRow>();
    public List<PurchaseDeliveryNoteItemRow> PurchaseDeliveryNoteItems { get; set; } = new List<PurchaseDeliveryNoteItemRow>();
}

public class PurchaseOrderRow
{
    public long PurchaseOrderNumber { get; set; }
    public DateTime? Date { get; set; }
    public string Keyword { get; set; }
    public long SupplierNumber { get; set; }

    /// <summary>The stock the goods are ordered into.</summary>
    public long StockNumber { get; set; }

    /// <summary>User editing the order; others find it locked. Null when free.</summary>
    public string LockedBy { get; set; }

    public bool Finished { get; set; }
}

public class PurchaseOrderPositionRow
{
    /// <summary>Position index (Beposinx), unique over all purchase orders.</summary>
    public long Inx { get; set; }
    public long PurchaseOrderNumber { get; set; }
    public long RowNumber { get; set; }
    public string ItemNumber { get; set; }
    public decimal Quantity { get; set; }
    public string QuantityUnit { get; set; }

    /// <summary>Set when the goods are ordered for a customer.</summary>
    public long? CustomerNumber { get; set; }
}

public class PurchaseDeliveryNoteRow
{
    public long PurchaseDeliveryNoteNumber { get; set; }
    public long SupplierNumber { get; set; }
    public long? PurchaseOrderNumber { get; set; }
    public string SupplierDeliveryNoteNumber { get; set; }
    public DateTime? SupplierDeliveryNoteDate { get; set; }

    /// <summary>User editing the note; others find it locked. Null when free.</summary>
    public string LockedBy { get; set; }

    public bool Finished { get; set; }
}

public class PurchaseDeliveryNoteItemRow
{
    /// <summary>Item index (Weposinx), unique over all purchase delivery notes.</summary>
    public long Weposinx { get; set; }
    public long PurchaseDeliveryNoteNumber { get; set; }

    /// <summary>The purchase order position received; null for an item not ordered.</summary>
    public long? Beposinx { get; set; }

    public string ItemNumber { get; set; }
    public long StockNumber { get; set; }
    public string StockLocationName { get; set; }
    public decimal Quantity { get; set; }
    public string QuantityUnit { get; set; }
    public string CountryOfOrigin { get; set; }
    public List<SerialLotQuantity> SerialLotQuantities { get; set; }
}
