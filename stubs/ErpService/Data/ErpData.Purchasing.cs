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

    public PurchaseOrderRow FindPurchaseOrder(long? purchaseOrderNumber)
    {
        return PurchaseOrders.FirstOrDefault(o => o.PurchaseOrderNumber == purchaseOrderNumber);
    }

    /// <summary>What the purchase delivery notes hold of the purchase order position so far, in the item's base unit.</summary>
    public decimal ReceivedQuantity(long beposinx)
    {
        return PurchaseDeliveryNoteItems.Where(i => i.Beposinx == beposinx).Sum(i => i.Quantity * UnitFactor(FindItem(i.ItemNumber), i.QuantityUnit).Value);
    }

    public PurchaseDeliveryNoteRow FindPurchaseDeliveryNote(long? purchaseDeliveryNoteNumber)
    {
        return PurchaseDeliveryNotes.FirstOrDefault(n => n.PurchaseDeliveryNoteNumber == purchaseDeliveryNoteNumber);
    }

    /// <summary>
    /// A purchase order or purchase delivery note (its LockedBy) is locked for the user when another
    /// user holds it; user names are compared without case.
    /// </summary>
    public static bool IsLockedByOther(string lockedBy, string userName)
    {
        return !string.IsNullOrEmpty(lockedBy) && !string.Equals(lockedBy, userName, StringComparison.OrdinalIgnoreCase);
    }

    public static string PurchaseOrderNotFound(long? purchaseOrderNumber)
    {
        return "Purchase order " + purchaseOrderNumber + " not found.";
    }

    public static string PurchaseOrderLocked(PurchaseOrderRow order)
    {
        return "Purchase order " + order.PurchaseOrderNumber + " is locked by user " + order.LockedBy + ".";
    }

    public static string PurchaseDeliveryNoteNotFound(long? purchaseDeliveryNoteNumber)
    {
        return "Purchase delivery note " + purchaseDeliveryNoteNumber + " not found.";
    }

    /// <summary>
    /// Why no purchase delivery note can be made from the order (found under the number), or null:
    /// the order must exist, be open and not be held by another user.
    /// </summary>
    public static string CheckPurchaseOrderForDeliveryNote(PurchaseOrderRow order, long? purchaseOrderNumber, string userName)
    {
        if (order == null)
            return PurchaseOrderNotFound(purchaseOrderNumber);
        if (order.Finished)
            return "Purchase order " + order.PurchaseOrderNumber + " is finished.";
        if (IsLockedByOther(order.LockedBy, userName))
            return PurchaseOrderLocked(order);
        return null;
    }

    /// <summary>
    /// Adds a new, empty purchase delivery note of the order's supplier for the order, and returns
    /// what CreatePurchaseDeliveryNoteFromPurchaseOrder answers about it.
    /// </summary>
    public NewPurchaseDeliveryNote AddPurchaseDeliveryNote(PurchaseOrderRow order, string supplierDeliveryNoteNumber, DateTime? supplierDeliveryNoteDate)
    {
        PurchaseDeliveryNoteRow note = new PurchaseDeliveryNoteRow
        {
            PurchaseDeliveryNoteNumber = NextNumber(PurchaseDeliveryNotes.Select(n => n.PurchaseDeliveryNoteNumber)),
            SupplierNumber = order.SupplierNumber,
            PurchaseOrderNumber = order.PurchaseOrderNumber,
            SupplierDeliveryNoteNumber = supplierDeliveryNoteNumber,
            SupplierDeliveryNoteDate = supplierDeliveryNoteDate
        };
        PurchaseDeliveryNotes.Add(note);

        return new NewPurchaseDeliveryNote
        {
            PurchaseOrderNumber = order.PurchaseOrderNumber,
            SupplierNumber = order.SupplierNumber,
            SupplierName = FindSupplier(order.SupplierNumber)?.Name1,
            PurchaseDeliveryNoteNumber = note.PurchaseDeliveryNoteNumber
        };
    }
}

/// <summary>
/// The answer of CreatePurchaseDeliveryNoteFromPurchaseOrder, which IGoodsReceived and IPurchaseOrders
/// each have as their own response class with these fields (filled with ServiceBase.Copy). Not a table.
/// </summary>
public class NewPurchaseDeliveryNote
{
    public long? PurchaseOrderNumber { get; set; }
    public long? SupplierNumber { get; set; }
    public string SupplierName { get; set; }
    public long? PurchaseDeliveryNoteNumber { get; set; }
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
