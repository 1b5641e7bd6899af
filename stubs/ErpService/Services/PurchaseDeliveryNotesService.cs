// Stand-in for the ERP web service: IPurchaseDeliveryNotes (the items of purchase delivery notes, their
// locks, finishing them).
using OBDALIA.Mobile.ConnectionModels.Models;
using OBDALIA.Mobile.ConnectionModels.Models.Areas.OrderProcessing.PurchaseDeliveryNotes;
using OBDALIA.Mobile.ConnectionModels.Models.Areas.OrderProcessing.PurchaseDeliveryNotes.DTO;

namespace ErpService.Services;

public class PurchaseDeliveryNotesService : ServiceBase, IPurchaseDeliveryNotes
{
    /// <summary>An unknown number is a valid answer here (false), not an error.</summary>
    public GetIsPurchaseDeliveryNoteNumberValidResponse GetIsPurchaseDeliveryNoteNumberValid(GetIsPurchaseDeliveryNoteNumberValidRequest request)
    {
        return new GetIsPurchaseDeliveryNoteNumberValidResponse { PurchaseDeliveryNoteNumberExists = Data.FindPurchaseDeliveryNote(request.PurchaseDeliveryNoteNumber) != null };
    }

    /// <summary>Success when the note is free or the caller's own; an error when another user holds it.</summary>
    public GetIsPurchaseDeliveryNoteLockedResponse GetIsPurchaseDeliveryNoteLocked(GetIsPurchaseDeliveryNoteLockedRequest request)
    {
        GetIsPurchaseDeliveryNoteLockedResponse response = new GetIsPurchaseDeliveryNoteLockedResponse();
        PurchaseDeliveryNoteRow note = Data.FindPurchaseDeliveryNote(request.PurchaseDeliveryNoteNumber);
        if (note == null)
            return Fail(response, ErpData.PurchaseDeliveryNoteNotFound(request.PurchaseDeliveryNoteNumber));
        if (ErpData.IsLockedByOther(note.LockedBy, Session(request).UserName))
            return Fail(response, Locked(note));
        return response;
    }

    /// <summary>
    /// Adds the items as new lines. An entry with PrintItemLabelCount gets its item labels printed
    /// (a print job on the default printer and layout); LabelTanInx is the first such job.
    /// </summary>
    public AddNewPurchaseDeliveryNoteItemResponse AddNewPurchaseDeliveryNoteItem(AddNewPurchaseDeliveryNoteItemRequest request)
    {
        AddNewPurchaseDeliveryNoteItemResponse response = new AddNewPurchaseDeliveryNoteItemResponse();
        PurchaseDeliveryNoteRow note = Data.FindPurchaseDeliveryNote(request.PurchaseDeliveryNoteNumber);
        string error = CheckEditable(note, request.PurchaseDeliveryNoteNumber, request) ?? Check(note, request.ItemList, true);
        if (error != null)
            return Fail(response, error);

        foreach (PurchaseDeliveryNoteItem entry in request.ItemList)
        {
            PurchaseDeliveryNoteItemRow row = Apply(note, entry, null);
            if (entry.PrintItemLabelCount > 0)
            {
                PrintJobRow job = new PrintJobRow
                {
                    JobNumber = ErpData.NextNumber(Data.PrintJobs.Select(j => j.JobNumber)),
                    PrinterName = Data.FindPrinter(null)?.PrinterName,
                    PrintLayout = Data.PrintLayouts.FirstOrDefault(l => l.IsDefault)?.PrintLayout,
                    ItemNumber = row.ItemNumber,
                    StockNumber = row.StockNumber,
                    StockLocationName = row.StockLocationName,
                    CountLabels = entry.PrintItemLabelCount.Value,
                    UserName = Session(request).UserName,
                    PrintedAt = DateTime.Now
                };
                Data.PrintJobs.Add(job);
                Console.WriteLine("ERP stand-in print job " + job.JobNumber + ": " + job.CountLabels + " label(s) of item " + job.ItemNumber + " on " + job.PrinterName + " (" + job.PrintLayout + ")");
                response.LabelTanInx ??= job.JobNumber;
            }
        }
        return response;
    }

    /// <summary>
    /// Each entry changes the note's line with its Weposinx, else its line of the purchase order
    /// position Beposinx; without such a line it is added.
    /// </summary>
    public AddOrUpdatePurchaseDeliveryNoteItemResponse AddOrUpdatePurchaseDeliveryNoteItem(AddOrUpdatePurchaseDeliveryNoteItemRequest request)
    {
        AddOrUpdatePurchaseDeliveryNoteItemResponse response = new AddOrUpdatePurchaseDeliveryNoteItemResponse();
        PurchaseDeliveryNoteRow note = Data.FindPurchaseDeliveryNote(request.PurchaseDeliveryNoteNumber);
        string error = CheckEditable(note, request.PurchaseDeliveryNoteNumber, request) ?? Check(note, request.ItemList, false);
        if (error != null)
            return Fail(response, error);

        foreach (PurchaseDeliveryNoteItem entry in request.ItemList)
            Apply(note, entry, LineOf(note, entry));
        return response;
    }

    /// <summary>
    /// Takes the given items as AddOrUpdate does, then finishes the note and frees it. CRM tasks for
    /// quantities differing from the order are not kept by the stand-in.
    /// </summary>
    public FinishPurchaseDeliveryNoteResponse FinishPurchaseDeliveryNote(FinishPurchaseDeliveryNoteRequest request)
    {
        FinishPurchaseDeliveryNoteResponse response = new FinishPurchaseDeliveryNoteResponse();
        long number = (long)request.PurchaseDeliveryNoteNumber;
        PurchaseDeliveryNoteRow note = Data.FindPurchaseDeliveryNote(number);
        List<PurchaseDeliveryNoteItem> items = request.ItemList ?? new List<PurchaseDeliveryNoteItem>();
        string error = CheckEditable(note, number, request) ?? (items.Count > 0 ? Check(note, items, false) : null);
        if (error != null)
            return Fail(response, error);

        foreach (PurchaseDeliveryNoteItem entry in items)
            Apply(note, entry, LineOf(note, entry));
        note.Finished = true;
        note.LockedBy = null;
        return response;
    }

    private static string Locked(PurchaseDeliveryNoteRow note)
    {
        return "Purchase delivery note " + note.PurchaseDeliveryNoteNumber + " is locked by user " + note.LockedBy + ".";
    }

    /// <summary>Why the note cannot be changed, or null.</summary>
    private string CheckEditable(PurchaseDeliveryNoteRow note, long? number, ServiceRequest request)
    {
        if (note == null)
            return ErpData.PurchaseDeliveryNoteNotFound(number);
        if (note.Finished)
            return "Purchase delivery note " + note.PurchaseDeliveryNoteNumber + " is finished.";
        if (ErpData.IsLockedByOther(note.LockedBy, Session(request).UserName))
            return Locked(note);
        return null;
    }

    /// <summary>
    /// Why the entries cannot go onto the note, or null: an entry needs an existing item (or the
    /// position's), a known unit, a quantity above 0 for a new line and not below 0 for a change,
    /// and a Weposinx or Beposinx of this note or its purchase order.
    /// </summary>
    private string Check(PurchaseDeliveryNoteRow note, List<PurchaseDeliveryNoteItem> entries, bool newLinesOnly)
    {
        if (entries == null || entries.Count == 0)
            return "No items given.";
        foreach (PurchaseDeliveryNoteItem entry in entries)
        {
            if (entry.Weposinx != null && (newLinesOnly || !Data.PurchaseDeliveryNoteItems.Any(i => i.Weposinx == entry.Weposinx && i.PurchaseDeliveryNoteNumber == note.PurchaseDeliveryNoteNumber)))
                return "Purchase delivery note " + note.PurchaseDeliveryNoteNumber + " has no line " + entry.Weposinx + ".";
            PurchaseOrderPositionRow position = PositionOf(entry);
            if (entry.Beposinx != null && (position == null || position.PurchaseOrderNumber != note.PurchaseOrderNumber))
                return "Purchase order " + note.PurchaseOrderNumber + " has no position " + entry.Beposinx + ".";
            PurchaseDeliveryNoteItemRow line = newLinesOnly ? null : LineOf(note, entry);
            ItemRow item = Data.FindItem(entry.ItemNumber ?? line?.ItemNumber ?? position?.ItemNumber);
            if (item == null)
                return "Item " + entry.ItemNumber + " not found.";
            if (Data.UnitFactor(item, entry.QuantityUnit) == null)
                return "Item " + item.ItemNumber + " has no quantity unit " + entry.QuantityUnit + ".";
            if (entry.Quantity < 0 || (line == null && entry.Quantity == 0))
                return "Quantity " + entry.Quantity + " of item " + item.ItemNumber + " is not valid.";
        }
        return null;
    }

    private PurchaseOrderPositionRow PositionOf(PurchaseDeliveryNoteItem entry)
    {
        return entry.Beposinx == null ? null : Data.PurchaseOrderPositions.FirstOrDefault(p => p.Inx == entry.Beposinx);
    }

    /// <summary>The note's line the entry names by Weposinx, else its line of the entry's Beposinx.</summary>
    private PurchaseDeliveryNoteItemRow LineOf(PurchaseDeliveryNoteRow note, PurchaseDeliveryNoteItem entry)
    {
        IEnumerable<PurchaseDeliveryNoteItemRow> lines = Data.PurchaseDeliveryNoteItems.Where(i => i.PurchaseDeliveryNoteNumber == note.PurchaseDeliveryNoteNumber);
        if (entry.Weposinx != null)
            return lines.FirstOrDefault(i => i.Weposinx == entry.Weposinx);
        return entry.Beposinx == null ? null : lines.FirstOrDefault(i => i.Beposinx == entry.Beposinx);
    }

    /// <summary>Writes the entry into the line, or into a new line when there is none.</summary>
    private PurchaseDeliveryNoteItemRow Apply(PurchaseDeliveryNoteRow note, PurchaseDeliveryNoteItem entry, PurchaseDeliveryNoteItemRow line)
    {
        if (line == null)
        {
            line = new PurchaseDeliveryNoteItemRow
            {
                Weposinx = ErpData.NextNumber(Data.PurchaseDeliveryNoteItems.Select(i => i.Weposinx)),
                PurchaseDeliveryNoteNumber = note.PurchaseDeliveryNoteNumber,
                Beposinx = entry.Beposinx
            };
            Data.PurchaseDeliveryNoteItems.Add(line);
        }
        ItemRow item = Data.FindItem(entry.ItemNumber ?? line.ItemNumber ?? PositionOf(entry)?.ItemNumber);
        line.ItemNumber = item.ItemNumber;
        line.StockNumber = entry.StockNumber;
        line.StockLocationName = entry.StockLocationName;
        line.Quantity = entry.Quantity;
        line.QuantityUnit = string.IsNullOrEmpty(entry.QuantityUnit) ? item.QuantityUnit : entry.QuantityUnit;
        line.CountryOfOrigin = entry.CountryOfOrigin;
        line.SerialLotQuantities = entry.SerialLotQuantities;
        return line;
    }
}
