// Stand-in for the ERP web service: IConsignment (picking delivery proposals, packing empties, notes
// made from picked proposals, and the info statement run for the device).
using System.Globalization;
using Microsoft.Data.Sqlite;
using OBDALIA.Mobile.ConnectionModels.Models;
using OBDALIA.Mobile.ConnectionModels.Models.Areas.OrderProcessing.Consignment;
using OBDALIA.Mobile.ConnectionModels.Models.Areas.OrderProcessing.Shipment;

namespace ErpService.Services;

public class ConsignmentService : ServiceBase, IConsignment
{
    /// <summary>
    /// The lowest-numbered proposal of the profile with something left to pick that is free or
    /// already the employee's (default: the caller's); it is then the employee's.
    /// </summary>
    public GetNextDeliveryProposalResponse GetNextDeliveryProposal(GetNextDeliveryProposalRequest request)
    {
        GetNextDeliveryProposalResponse response = new GetNextDeliveryProposalResponse();
        long? employee = request.EmployeeNumber ?? User(request)?.EmployeeNumber;
        DeliveryProposalRow proposal = Data.DeliveryProposals
            .Where(p => p.ProfileNumber == request.ProfileNumber && (p.EmployeeNumber == null || p.EmployeeNumber == employee))
            .Where(p => LinesOf(p).Any(l => l.PickedQuantity < l.DeliverableQuantity))
            .OrderBy(p => p.DeliveryProposalNumber)
            .FirstOrDefault();
        if (proposal == null)
            return Fail(response, "No delivery proposal to pick for profile " + request.ProfileNumber + ".");

        proposal.EmployeeNumber = employee;
        response.DeliveryProposalNumber = proposal.DeliveryProposalNumber;
        response.IsOrderSpecific = proposal.IsOrderSpecific;
        response.Items = ItemsOf(proposal);
        return response;
    }

    public GetDeliveryProposalResponse GetDeliveryProposal(GetDeliveryProposalRequest request)
    {
        GetDeliveryProposalResponse response = new GetDeliveryProposalResponse();
        DeliveryProposalRow proposal = FindProposal(request.DeliveryProposalNumber);
        if (proposal == null)
            return Fail(response, NotFound(request.DeliveryProposalNumber));

        response.StockTransferNoteNumber = proposal.StockTransferNoteNumber;
        response.ConsignmentStockNumber = proposal.ConsignmentStockNumber;
        response.ConsignmentStockLocationName = proposal.ConsignmentStockLocationName;
        response.IsOrderSpecific = proposal.IsOrderSpecific;
        response.Items = ItemsOf(proposal);
        response.PackingEmptiesItems = Data.PackingEmpties
            .Where(e => e.DocumentType == PackingListEmptiesDocumentType.DeliveryProposal && e.DocumentNumber == proposal.DeliveryProposalNumber)
            .Select(ToDto).ToList();
        return response;
    }

    /// <summary>What is left to pick of the item on the proposal, in the proposal's unit.</summary>
    public GetOpenDeliveryProposalItemQuantityResponse GetOpenDeliveryProposalItemQuantity(GetOpenDeliveryProposalItemQuantityRequest request)
    {
        GetOpenDeliveryProposalItemQuantityResponse response = new GetOpenDeliveryProposalItemQuantityResponse();
        DeliveryProposalRow proposal = FindProposal(request.DeliveryProposalNumber);
        if (proposal == null)
            return Fail(response, NotFound(request.DeliveryProposalNumber));
        List<DeliveryProposalItemRow> lines = LinesOf(proposal, request.ItemNumber);
        if (lines.Count == 0)
            return Fail(response, NotOnProposal(proposal, request.ItemNumber));

        response.OpenQuantity = lines.Sum(l => l.DeliverableQuantity - l.PickedQuantity);
        return response;
    }

    /// <summary>
    /// Books the picked quantity (in the proposal's unit or a packaging unit of the item) on the
    /// proposal's stock transfer note, which the first pick creates, and on its lines in sort order.
    /// It must not exceed what is open; serial items need serial numbers, lot items lot numbers
    /// unless the lots are assigned FIFO.
    /// </summary>
    public AddDeliveryProposalPickedItemResponse AddDeliveryProposalPickedItem(AddDeliveryProposalPickedItemRequest request)
    {
        AddDeliveryProposalPickedItemResponse response = new AddDeliveryProposalPickedItemResponse();
        DeliveryProposalRow proposal = FindProposal(request.DeliveryProposalNumber);
        if (proposal == null)
            return Fail(response, NotFound(request.DeliveryProposalNumber));
        List<DeliveryProposalItemRow> lines = LinesOf(proposal, request.ItemNumber);
        if (lines.Count == 0)
            return Fail(response, NotOnProposal(proposal, request.ItemNumber));
        ItemRow item = Data.FindItem(lines[0].ItemNumber);
        decimal? factor = string.Equals(request.QuantityUnit, lines[0].QuantityUnit, StringComparison.OrdinalIgnoreCase) ? 1 : Data.UnitFactor(item, request.QuantityUnit);
        if (factor == null)
            return Fail(response, "Item " + item.ItemNumber + " has no quantity unit " + request.QuantityUnit + ".");
        decimal quantity = (request.Quantity ?? 0) * factor.Value;
        decimal open = lines.Sum(l => l.DeliverableQuantity - l.PickedQuantity);
        if (quantity <= 0 || quantity > open)
            return Fail(response, "Quantity " + quantity + " " + lines[0].QuantityUnit + " of item " + item.ItemNumber + " is not valid; " + open + " are open.");
        bool serialLotsGiven = request.SerialLotQuantities != null && request.SerialLotQuantities.Count > 0;
        if (item.IsSerialMandatory && !serialLotsGiven)
            return Fail(response, "Item " + item.ItemNumber + " needs serial numbers.");
        if (item.IsLotMandatory && !serialLotsGiven && !request.AutoAssignLotFifo)
            return Fail(response, "Item " + item.ItemNumber + " needs lot numbers.");

        proposal.StockTransferNoteNumber ??= ErpData.NextNumber(Data.PickedItems.Select(p => p.StockTransferNoteNumber)
            .Concat(Data.DeliveryProposals.Select(p => p.StockTransferNoteNumber ?? 0)));
        Data.PickedItems.Add(new PickedItemRow
        {
            StockTransferNoteNumber = proposal.StockTransferNoteNumber.Value,
            DeliveryProposalNumber = proposal.DeliveryProposalNumber,
            ItemNumber = item.ItemNumber,
            Quantity = quantity,
            QuantityUnit = lines[0].QuantityUnit,
            WithdrawalStockNumber = request.WithdrawalStockNumber,
            WithdrawalStockLocationName = request.WithdrawalStockLocationName,
            ParentPackingEmptiesInx = request.ParentPackingEmptiesInx,
            SerialLotQuantities = request.SerialLotQuantities
        });
        foreach (DeliveryProposalItemRow line in lines.OrderBy(l => l.SortCode).ThenBy(l => l.OrderNumber))
        {
            decimal take = Math.Min(quantity, line.DeliverableQuantity - line.PickedQuantity);
            line.PickedQuantity += take;
            quantity -= take;
        }

        response.StockTransferNoteNumber = proposal.StockTransferNoteNumber;
        return response;
    }

    /// <summary>
    /// Makes one note of what was picked (a consignment note when forced, else a delivery note),
    /// with an invoice and printouts when asked, and removes the proposal when asked.
    /// </summary>
    public CreateNotesFromDeliveryProposalResponse CreateNotesFromDeliveryProposal(CreateNotesFromDeliveryProposalRequest request)
    {
        CreateNotesFromDeliveryProposalResponse response = new CreateNotesFromDeliveryProposalResponse();
        DeliveryProposalRow proposal = FindProposal(request.DeliveryProposalNumber);
        if (proposal == null)
            return Fail(response, NotFound(request.DeliveryProposalNumber));
        List<DeliveryProposalItemRow> picked = LinesOf(proposal).Where(l => l.PickedQuantity > 0).ToList();
        if (picked.Count == 0)
            return Fail(response, "Nothing of delivery proposal " + proposal.DeliveryProposalNumber + " is picked.");

        string userName = Session(request).UserName;
        DeliveryNoteRow note = new DeliveryNoteRow
        {
            DeliveryNoteNumber = ErpData.NextNumber(Data.DeliveryNotes.Select(n => n.DeliveryNoteNumber)),
            CustomerNumber = proposal.CustomerNumber,
            OrderNumber = picked.Select(l => l.OrderNumber).Distinct().Count() == 1 ? picked[0].OrderNumber : null,
            DeliveryProposalNumber = proposal.DeliveryProposalNumber,
            StockTransferNoteNumber = proposal.StockTransferNoteNumber,
            IsConsignmentNote = request.ForceConsignmentNote
        };
        Data.DeliveryNotes.Add(note);
        response.NoteNumber = note.DeliveryNoteNumber;
        response.IsConsignmentNote = note.IsConsignmentNote;

        if (request.PrintDeliveryNote == true)
        {
            DocumentPrintJobRow job = Data.PrintDocument("DeliveryNote", note.DeliveryNoteNumber, request.DeliveryNotePrinter, request.DeliveryNoteCopies, userName);
            response.IsNotePrinted = job != null;
            response.NotePrinterName = job?.PrinterName;
            if (job == null)
                response.PrintDeliveryNoteErrorMessage = new Message(null, "Printer " + request.DeliveryNotePrinter + " not found.", MessageLevel.Error);
        }
        if (request.CreateInvoice == true && !note.IsConsignmentNote)
        {
            note.InvoiceNumber = ErpData.NextNumber(Data.DeliveryNotes.Select(n => n.InvoiceNumber ?? 0));
            response.InvoiceNumber = note.InvoiceNumber;
            if (request.PrintInvoice == true)
            {
                DocumentPrintJobRow job = Data.PrintDocument("Invoice", note.InvoiceNumber.Value, request.InvoicePrinter, request.InvoiceCopies, userName);
                response.IsInvoicePrinted = job != null;
                response.InvoicePrinterName = job?.PrinterName;
                if (job == null)
                    response.PrintInvoiceErrorMessage = new Message(null, "Printer " + request.InvoicePrinter + " not found.", MessageLevel.Error);
            }
        }
        if (request.DeleteDeliveryProposal)
        {
            Data.DeliveryProposalItems.RemoveAll(l => l.DeliveryProposalNumber == proposal.DeliveryProposalNumber);
            Data.DeliveryProposals.Remove(proposal);
        }
        return response;
    }

    /// <summary>Puts each empties item (pallet, crate) on the proposal's packing list.</summary>
    public AddEmptiesToPackingListResponse AddEmptiesToPackingList(AddEmptiesToPackingListRequest request)
    {
        AddEmptiesToPackingListResponse response = new AddEmptiesToPackingListResponse();
        if (request.DocumentType != PackingListEmptiesDocumentType.DeliveryProposal)
            return Fail(response, "Packing lists of " + request.DocumentType + " are not kept.");
        DeliveryProposalRow proposal = FindProposal(request.DocumentNumber);
        if (proposal == null)
            return Fail(response, NotFound(request.DocumentNumber));
        if (request.Items == null || request.Items.Count == 0)
            return Fail(response, "No empties given.");
        foreach (PackingEmptiesInsertItem entry in request.Items)
        {
            ItemRow item = Data.FindItem(entry.ItemNumber);
            if (item == null)
                return Fail(response, "Item " + entry.ItemNumber + " not found.");
            if (!item.Emption)
                return Fail(response, "Item " + item.ItemNumber + " is no empties item.");
            if (entry.ParentInx != null && !Data.PackingEmpties.Any(e => e.Inx == entry.ParentInx && e.DocumentNumber == proposal.DeliveryProposalNumber))
                return Fail(response, "Packing item " + entry.ParentInx + " not found.");
        }

        response.AddedItems = new List<PackingEmptiesItem>();
        foreach (PackingEmptiesInsertItem entry in request.Items)
        {
            PackingEmptiesRow row = new PackingEmptiesRow
            {
                Inx = ErpData.NextNumber(Data.PackingEmpties.Select(e => e.Inx)),
                DocumentType = request.DocumentType,
                DocumentNumber = proposal.DeliveryProposalNumber,
                ItemNumber = Data.FindItem(entry.ItemNumber).ItemNumber,
                ParentInx = entry.ParentInx
            };
            Data.PackingEmpties.Add(row);
            response.AddedItems.Add(ToDto(row));
        }
        return response;
    }

    /// <summary>The orders whose lines of the proposal hold the item from the stock.</summary>
    public GetOrderInfoResponse GetOrderInfo(GetOrderInfoRequest request)
    {
        GetOrderInfoResponse response = new GetOrderInfoResponse();
        DeliveryProposalRow proposal = FindProposal(request.DeliveryProposalNumber);
        if (proposal == null)
            return Fail(response, NotFound(request.DeliveryProposalNumber));
        List<long> orderNumbers = LinesOf(proposal, request.ItemNumber).Where(l => l.StockNumber == request.StockNumber).Select(l => l.OrderNumber).Distinct().ToList();
        if (orderNumbers.Count == 0)
            return Fail(response, "Item " + request.ItemNumber + " from stock " + request.StockNumber + " is not on delivery proposal " + proposal.DeliveryProposalNumber + ".");

        response.Orders = Data.Orders.Where(o => orderNumbers.Contains(o.OrderNumber)).OrderBy(o => o.OrderNumber)
            .Select(o => new OrderInfo { OrderNumber = o.OrderNumber, OrderInx = o.OrderIndex, DeliveryTerms = o.DeliveryTerms, ShippingType = o.ShippingType })
            .ToList();
        return response;
    }

    /// <summary>
    /// Runs the statement on the data's tables with @DeliveryProposalNumber, @ItemNumber and
    /// @StockTransferNoteNumber; the text is its rows, one per line, values separated by blanks.
    /// </summary>
    public GetConsignmentInfoBySqlResponse GetConsignmentInfoBySql(GetConsignmentInfoBySqlRequest request)
    {
        GetConsignmentInfoBySqlResponse response = new GetConsignmentInfoBySqlResponse();
        if (string.IsNullOrWhiteSpace(request.ConsignmentInfoStatement))
            return Fail(response, "No statement given.");

        SqlResult result;
        try
        {
            result = ErpSql.Query(Data, request.ConsignmentInfoStatement, new Dictionary<string, object>
            {
                { "DeliveryProposalNumber", request.DeliveryProposalNumber },
                { "ItemNumber", request.ItemNumber },
                { "StockTransferNoteNumber", request.StockTransferNoteNumber }
            });
        }
        catch (SqliteException ex)
        {
            return Fail(response, "The statement failed: " + ex.Message);
        }
        response.InfoText = string.Join("\n", result.Rows.Select(r => string.Join(" ", r.Select(v => Convert.ToString(v, CultureInfo.InvariantCulture)))));
        return response;
    }

    private static string NotFound(long? deliveryProposalNumber)
    {
        return "Delivery proposal " + deliveryProposalNumber + " not found.";
    }

    private static string NotOnProposal(DeliveryProposalRow proposal, string itemNumber)
    {
        return "Item " + itemNumber + " is not on delivery proposal " + proposal.DeliveryProposalNumber + ".";
    }

    private DeliveryProposalRow FindProposal(long? number)
    {
        return Data.DeliveryProposals.FirstOrDefault(p => p.DeliveryProposalNumber == number);
    }

    private List<DeliveryProposalItemRow> LinesOf(DeliveryProposalRow proposal, string itemNumber = null)
    {
        return Data.DeliveryProposalItems.Where(l => l.DeliveryProposalNumber == proposal.DeliveryProposalNumber
            && (itemNumber == null || string.Equals(l.ItemNumber, itemNumber, StringComparison.OrdinalIgnoreCase))).ToList();
    }

    /// <summary>One entry per item and stock location, its orders' lines added up, in sort order.</summary>
    private List<DeliveryProposalItem> ItemsOf(DeliveryProposalRow proposal)
    {
        return LinesOf(proposal).GroupBy(l => (l.ItemNumber, l.StockNumber, l.StockLocationName)).Select(g =>
        {
            DeliveryProposalItemRow first = g.First();
            ItemRow item = Data.FindItem(first.ItemNumber);
            OrderRow order = Data.Orders.FirstOrDefault(o => o.OrderNumber == first.OrderNumber);
            DeliveryProposalItem dto = Copy<DeliveryProposalItem>(first);
            dto.SortCode = g.Min(l => l.SortCode);
            dto.DeliverableQuantity = g.Sum(l => l.DeliverableQuantity);
            dto.ScannedQuantity = g.Sum(l => l.PickedQuantity);
            dto.OpenQuantity = dto.DeliverableQuantity - dto.ScannedQuantity;
            dto.ItemDescription = item?.ItemName;
            dto.MasterDataItemDescription1 = item?.ItemName;
            dto.IsLotMandatory = item?.IsLotMandatory ?? false;
            dto.IsSerialMandatory = item?.IsSerialMandatory ?? false;
            dto.DeliveryTerms = order?.DeliveryTerms;
            dto.ShippingType = order?.ShippingType;
            dto.OrderNumbers = g.Select(l => l.OrderNumber).Distinct().ToList();
            return dto;
        }).OrderBy(i => i.SortCode).ToList();
    }

    /// <summary>A packing item with the picked items packed into it.</summary>
    private PackingEmptiesItem ToDto(PackingEmptiesRow row)
    {
        PackingEmptiesItem dto = Copy<PackingEmptiesItem>(row);
        dto.ItemDescription1 = Data.FindItem(row.ItemNumber)?.ItemName;
        dto.Level = 0;
        for (long? parent = row.ParentInx; parent != null; parent = Data.PackingEmpties.FirstOrDefault(e => e.Inx == parent)?.ParentInx)
            dto.Level++;
        dto.PackingEmptiesItemEntries = Data.PickedItems.Where(p => p.ParentPackingEmptiesInx == row.Inx)
            .Select(p => new PackingEmptiesItemEntry { ItemNumber = p.ItemNumber, Quantity = p.Quantity, QuantityUnit = p.QuantityUnit, SourceStockNumber = p.WithdrawalStockNumber, ItemDescription1 = Data.FindItem(p.ItemNumber)?.ItemName })
            .ToList();
        dto.HasContent = dto.PackingEmptiesItemEntries.Count > 0;
        return dto;
    }
}
