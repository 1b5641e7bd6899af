// Stand-in for the ERP web service: IStockTransfer (quick transfers on transfer notes, complete
// transfer of a location). Every transfer moves the quantities in ErpData.StockQuantities.
using OBDALIA.Mobile.ConnectionModels.Models.Areas.MasterData.Items;
using OBDALIA.Mobile.ConnectionModels.Models.Areas.StockManagement.StockTransfer;

namespace ErpService.Services;

public class StockTransferService : ServiceBase, IStockTransfer
{
    /// <summary>
    /// Takes each item from its source (serial/lot items by their serial/lot numbers) onto the note,
    /// opening a new note when none is given; an item with a target is booked there at once, the
    /// others wait for FinishQuickTransfer. Nothing is booked when any item fails.
    /// </summary>
    public QuickTransferResponse QuickTransfer(QuickTransferRequest request)
    {
        QuickTransferResponse response = new QuickTransferResponse();
        StockTransferNoteRow note = null;
        if (request.StockTransferNoteNumber != null)
        {
            note = Data.StockTransferNotes.FirstOrDefault(n => n.StockTransferNoteNumber == request.StockTransferNoteNumber);
            string noteError = CheckOpen(note, request.StockTransferNoteNumber);
            if (noteError != null)
                return Fail(response, noteError);
        }
        if (request.Items == null || request.Items.Count == 0)
            return Fail(response, "No items to transfer.");

        List<StockTransferPositionRow> positions = new List<StockTransferPositionRow>();
        foreach (QuickTransferItem entry in request.Items)
        {
            ItemRow item = Data.FindItem(entry.ItemNumber);
            if (item == null)
                return Fail(response, "Item " + entry.ItemNumber + " not found.");
            StockLocationRow source = Data.FindStockLocation(entry.SourceStockNumber, entry.SourceStockLocationName);
            if (source == null)
                return Fail(response, "Source location " + entry.SourceStockLocationName + " not found in stock " + entry.SourceStockNumber + ".");
            StockLocationRow target = entry.TargetStockNumber == null ? null : Data.FindStockLocation(entry.TargetStockNumber, entry.TargetStockLocationName);
            if (entry.TargetStockNumber != null && target == null)
                return Fail(response, "Target location " + entry.TargetStockLocationName + " not found in stock " + entry.TargetStockNumber + ".");
            List<SerialLotQuantity> serialLots = (entry.SerialLotQuantities ?? new List<SerialLotQuantity>()).Where(s => !s.Deleted).ToList();
            if ((item.IsSerialMandatory || item.IsLotMandatory) && serialLots.Count == 0)
                return Fail(response, "Item " + item.ItemNumber + " needs serial or lot numbers.");
            if (serialLots.Count == 0 ? entry.Quantity <= 0 : serialLots.Any(s => s.Quantity <= 0))
                return Fail(response, "A quantity of item " + item.ItemNumber + " is not valid.");

            positions.Add(new StockTransferPositionRow
            {
                ItemNumber = item.ItemNumber,
                SourceStockNumber = source.StockNumber,
                SourceStockLocationName = source.StockLocationName,
                TargetStockNumber = target?.StockNumber,
                TargetStockLocationName = target?.StockLocationName,
                Quantity = serialLots.Count == 0 ? entry.Quantity : serialLots.Sum(s => s.Quantity),
                SerialLotQuantities = serialLots.Select(s => new SerialLotQuantity { SerialLotNumber = s.SerialLotNumber, Quantity = s.Quantity }).ToList()
            });
        }

        // What the request takes from each source, serial/lot number, against what is there.
        foreach (var taken in positions.SelectMany(p => Parts(p).Select(part => (p.ItemNumber, p.SourceStockNumber, p.SourceStockLocationName, part.SerialLot, part.Quantity)))
            .GroupBy(t => (t.ItemNumber, t.SourceStockNumber, t.SourceStockLocationName, t.SerialLot)))
        {
            decimal there = Data.QuantitiesAt(taken.Key.ItemNumber, taken.Key.SourceStockNumber, taken.Key.SourceStockLocationName).Where(q => q.SerialLotNumber == taken.Key.SerialLot).Sum(q => q.Quantity);
            if (there < taken.Sum(t => t.Quantity))
                return Fail(response, "Not enough stock of item " + taken.Key.ItemNumber + (taken.Key.SerialLot == null ? "" : " " + taken.Key.SerialLot) + " at " + taken.Key.SourceStockNumber + "/" + taken.Key.SourceStockLocationName + ": " + there + " there, " + taken.Sum(t => t.Quantity) + " asked.");
        }

        if (note == null)
        {
            note = new StockTransferNoteRow { StockTransferNoteNumber = NextNoteNumber(), UserName = Session(request).UserName, BookingInfo = request.BookingInfo };
            Data.StockTransferNotes.Add(note);
        }
        foreach (StockTransferPositionRow position in positions)
        {
            position.Inx = ErpData.NextNumber(Data.StockTransferPositions.Select(p => p.Inx));
            position.StockTransferNoteNumber = note.StockTransferNoteNumber;
            Data.StockTransferPositions.Add(position);
            Book(position, position.SourceStockNumber, position.SourceStockLocationName, -1);
            if (position.TargetStockNumber != null)
                Book(position, position.TargetStockNumber.Value, position.TargetStockLocationName, 1);
        }

        StockTransferPositionRow last = positions.Last();
        response.StockTransferNoteNumber = note.StockTransferNoteNumber;
        response.SourceStockNumber = last.SourceStockNumber;
        response.SourceStockLocationName = last.SourceStockLocationName;
        response.TargetStockNumber = last.TargetStockNumber;
        response.TargetStockLocationName = last.TargetStockLocationName;
        return response;
    }

    public GetQuickTransferItemsResponse GetQuickTransferItems(GetQuickTransferItemsRequest request)
    {
        GetQuickTransferItemsResponse response = new GetQuickTransferItemsResponse();
        if (!Data.StockTransferNotes.Any(n => n.StockTransferNoteNumber == request.StockTransferNoteNumber))
            return Fail(response, NoteNotFound(request.StockTransferNoteNumber));

        response.Items = Data.StockTransferPositions.Where(p => p.StockTransferNoteNumber == request.StockTransferNoteNumber).Select(p =>
        {
            ItemRow item = Data.FindItem(p.ItemNumber);
            QuickTransferItem entry = Copy<QuickTransferItem>(p);
            entry.ItemDescription1 = item.ItemName;
            entry.QuantityUnit = item.QuantityUnit;
            entry.SourceStockLocationNumber = Data.FindStockLocation(p.SourceStockNumber, p.SourceStockLocationName).StockLocationNumber;
            entry.TargetStockLocationNumber = Data.FindStockLocation(p.TargetStockNumber, p.TargetStockLocationName)?.StockLocationNumber;
            return entry;
        }).ToList();
        return response;
    }

    /// <summary>Moves everything at the source location to the target on a new, finished note.</summary>
    public ExecuteCompleteStockTransferResponse ExecuteCompleteStockTransfer(ExecuteCompleteStockTransferRequest request)
    {
        ExecuteCompleteStockTransferResponse response = new ExecuteCompleteStockTransferResponse();
        StockLocationRow source = Data.FindStockLocation(request.SourceStockNumber, request.SourceStockLocationName);
        StockLocationRow target = Data.FindStockLocation(request.TargetStockNumber, request.TargetStockLocationName);
        if (source == null || target == null)
            return Fail(response, (source == null ? "Source" : "Target") + " location " + (source == null ? request.SourceStockNumber + "/" + request.SourceStockLocationName : request.TargetStockNumber + "/" + request.TargetStockLocationName) + " not found.");
        if (source == target)
            return Fail(response, "Source and target are the same location.");
        List<StockQuantityRow> rows = Data.StockQuantities.Where(q => q.StockNumber == source.StockNumber && q.StockLocationName == source.StockLocationName).ToList();
        if (rows.Count == 0)
            return Fail(response, "Location " + source.StockNumber + "/" + source.StockLocationName + " holds no stock.");

        StockTransferNoteRow note = new StockTransferNoteRow { StockTransferNoteNumber = NextNoteNumber(), UserName = Session(request).UserName, IsFinished = true };
        Data.StockTransferNotes.Add(note);
        foreach (IGrouping<string, StockQuantityRow> item in rows.GroupBy(q => q.ItemNumber))
        {
            StockTransferPositionRow position = new StockTransferPositionRow
            {
                Inx = ErpData.NextNumber(Data.StockTransferPositions.Select(p => p.Inx)),
                StockTransferNoteNumber = note.StockTransferNoteNumber,
                ItemNumber = item.Key,
                SourceStockNumber = source.StockNumber,
                SourceStockLocationName = source.StockLocationName,
                TargetStockNumber = target.StockNumber,
                TargetStockLocationName = target.StockLocationName,
                Quantity = item.Sum(q => q.Quantity),
                SerialLotQuantities = item.Where(q => q.SerialLotNumber != null).Select(q => new SerialLotQuantity { SerialLotNumber = q.SerialLotNumber, Quantity = q.Quantity }).ToList()
            };
            Data.StockTransferPositions.Add(position);
            Book(position, source.StockNumber, source.StockLocationName, -1);
            Book(position, target.StockNumber, target.StockLocationName, 1);
        }

        response.Result = true;
        response.StockTransferNumber = note.StockTransferNoteNumber;
        return response;
    }

    /// <summary>Books the note's waiting positions into the target and closes the note.</summary>
    public FinishQuickTransferResponse FinishQuickTransfer(FinishQuickTransferRequest request)
    {
        FinishQuickTransferResponse response = new FinishQuickTransferResponse();
        StockTransferNoteRow note = Data.StockTransferNotes.FirstOrDefault(n => n.StockTransferNoteNumber == request.StockTransferNoteNumber);
        string noteError = CheckOpen(note, request.StockTransferNoteNumber);
        if (noteError != null)
            return Fail(response, noteError);
        StockLocationRow target = Data.FindStockLocation(request.TargetStockNumber, request.TargetStockLocationName);
        if (target == null)
            return Fail(response, "Target location " + request.TargetStockLocationName + " not found in stock " + request.TargetStockNumber + ".");

        foreach (StockTransferPositionRow position in Data.StockTransferPositions.Where(p => p.StockTransferNoteNumber == note.StockTransferNoteNumber && p.TargetStockNumber == null))
        {
            position.TargetStockNumber = target.StockNumber;
            position.TargetStockLocationName = target.StockLocationName;
            Book(position, target.StockNumber, target.StockLocationName, 1);
        }
        note.IsFinished = true;
        return response;
    }

    /// <summary>Deletes waiting positions of an open note; their quantities go back to the source.</summary>
    public DeleteStockTransferPositionsResponse DeleteStockTransferPositions(DeleteStockTransferPositionsRequest request)
    {
        DeleteStockTransferPositionsResponse response = new DeleteStockTransferPositionsResponse();
        StockTransferNoteRow note = Data.StockTransferNotes.FirstOrDefault(n => n.StockTransferNoteNumber == request.StockTransferNoteNoteNumber);
        string noteError = CheckOpen(note, request.StockTransferNoteNoteNumber);
        if (noteError != null)
            return Fail(response, noteError);

        List<StockTransferPositionRow> positions = new List<StockTransferPositionRow>();
        foreach (long inx in (request.StockTransferInxList ?? new List<long>()).Distinct())
        {
            StockTransferPositionRow position = Data.StockTransferPositions.FirstOrDefault(p => p.Inx == inx && p.StockTransferNoteNumber == note.StockTransferNoteNumber);
            if (position == null)
                return Fail(response, "Position " + inx + " not found on stock transfer note " + note.StockTransferNoteNumber + ".");
            if (position.TargetStockNumber != null)
                return Fail(response, "Position " + inx + " is booked to " + position.TargetStockNumber + "/" + position.TargetStockLocationName + " already.");
            positions.Add(position);
        }
        foreach (StockTransferPositionRow position in positions)
        {
            Book(position, position.SourceStockNumber, position.SourceStockLocationName, 1);
            Data.StockTransferPositions.Remove(position);
        }
        return response;
    }

    private static string CheckOpen(StockTransferNoteRow note, long? number)
    {
        if (note == null)
            return NoteNotFound(number);
        return note.IsFinished ? "Stock transfer note " + number + " is finished." : null;
    }

    private static string NoteNotFound(long? number)
    {
        return "Stock transfer note " + number + " not found.";
    }

    private long NextNoteNumber()
    {
        return ErpData.NextNumber(Data.StockTransferNotes.Select(n => n.StockTransferNoteNumber));
    }

    /// <summary>The position's quantity per serial/lot number (one part without a number for plain items).</summary>
    private static IEnumerable<(string SerialLot, decimal Quantity)> Parts(StockTransferPositionRow position)
    {
        return position.SerialLotQuantities.Count == 0
            ? new[] { ((string)null, position.Quantity) }
            : position.SerialLotQuantities.Select(s => (s.SerialLotNumber, s.Quantity));
    }

    /// <summary>Adds (sign 1) or takes (sign -1) the position's quantities at a location.</summary>
    private void Book(StockTransferPositionRow position, long stockNumber, string locationName, int sign)
    {
        foreach (var part in Parts(position))
            Data.Book(position.ItemNumber, stockNumber, locationName, part.SerialLot, sign * part.Quantity);
    }
}
