// Stand-in for the ERP web service: IPurchaseOrders (open purchase orders, their positions, purchase
// delivery notes made from them, finishing them).
using OBDALIA.Mobile.ConnectionModels.Models.Areas.MasterData.Items;
using OBDALIA.Mobile.ConnectionModels.Models.Areas.OrderProcessing.PurchaseOrders;

namespace ErpService.Services;

public class PurchaseOrdersService : ServiceBase, IPurchaseOrders
{
    /// <summary>An unknown number is a valid answer here (false), not an error.</summary>
    public GetIsPurchaseOrderNumberValidResponse GetIsPurchaseOrderNumberValid(GetIsPurchaseOrderNumberValidRequest request)
    {
        return new GetIsPurchaseOrderNumberValidResponse { PurchaseOrderNumberExists = Find(request.PurchaseOrderNumber) != null };
    }

    /// <summary>Success when the order is free or the caller's own; an error when another user holds it.</summary>
    public GetIsPurchaseOrderLockedResponse GetIsPurchaseOrderLocked(GetIsPurchaseOrderLockedRequest request)
    {
        GetIsPurchaseOrderLockedResponse response = new GetIsPurchaseOrderLockedResponse();
        PurchaseOrderRow order = Find(request.PurchaseOrderNumber);
        if (order == null)
            return Fail(response, NotFound(request.PurchaseOrderNumber));
        if (IsLocked(order, request))
            return Fail(response, Locked(order));
        return response;
    }

    /// <summary>A new, empty purchase delivery note of the order's supplier for an open, free order.</summary>
    public CreatePurchaseDeliveryNoteFromPurchaseOrderResponse CreatePurchaseDeliveryNoteFromPurchaseOrder(CreatePurchaseDeliveryNoteFromPurchaseOrderRequest request)
    {
        CreatePurchaseDeliveryNoteFromPurchaseOrderResponse response = new CreatePurchaseDeliveryNoteFromPurchaseOrderResponse();
        PurchaseOrderRow order = Find(request.PurchaseOrderNumber);
        if (order == null)
            return Fail(response, NotFound(request.PurchaseOrderNumber));
        if (order.Finished)
            return Fail(response, "Purchase order " + order.PurchaseOrderNumber + " is finished.");
        if (IsLocked(order, request))
            return Fail(response, Locked(order));

        PurchaseDeliveryNoteRow note = new PurchaseDeliveryNoteRow
        {
            PurchaseDeliveryNoteNumber = ErpData.NextNumber(Data.PurchaseDeliveryNotes.Select(n => n.PurchaseDeliveryNoteNumber)),
            SupplierNumber = order.SupplierNumber,
            PurchaseOrderNumber = order.PurchaseOrderNumber,
            SupplierDeliveryNoteNumber = request.SupplierDeliveryNoteNumber,
            SupplierDeliveryNoteDate = request.SupplierDeliveryNoteDate
        };
        Data.PurchaseDeliveryNotes.Add(note);

        response.PurchaseOrderNumber = order.PurchaseOrderNumber;
        response.SupplierNumber = order.SupplierNumber;
        response.SupplierName = Data.Suppliers.FirstOrDefault(s => s.SupplierNumber == order.SupplierNumber)?.Name1;
        response.PurchaseDeliveryNoteNumber = note.PurchaseDeliveryNoteNumber;
        return response;
    }

    /// <summary>
    /// The order's positions, each with the quantity that purchase delivery notes hold of it so far
    /// (PurchaseDeliveryNotePosQuantity).
    /// </summary>
    public GetPurchaseDeliveryNotePositionsFromPurchaseOrderResponse GetPurchaseDeliveryNotePositionsFromPurchaseOrder(GetPurchaseDeliveryNotePositionsFromPurchaseOrderRequest request)
    {
        GetPurchaseDeliveryNotePositionsFromPurchaseOrderResponse response = new GetPurchaseDeliveryNotePositionsFromPurchaseOrderResponse();
        PurchaseOrderRow order = Find(request.PurchaseOrderNumber);
        if (order == null)
            return Fail(response, NotFound(request.PurchaseOrderNumber));

        List<PurchaseDeliveryNotePosition> positions = new List<PurchaseDeliveryNotePosition>();
        foreach (PurchaseOrderPositionRow row in Data.PurchaseOrderPositions.Where(p => p.PurchaseOrderNumber == order.PurchaseOrderNumber).OrderBy(p => p.RowNumber))
        {
            ItemRow item = Data.FindItem(row.ItemNumber);
            PurchaseDeliveryNotePosition position = Copy<PurchaseDeliveryNotePosition>(row);
            position.CustomerName1 = Data.Customers.FirstOrDefault(c => c.CustomerNumber == row.CustomerNumber)?.Name1;
            position.ItemDescription = item?.ItemName;
            position.IsSerialMandatory = item?.IsSerialMandatory;
            position.IsLotMandatory = item?.IsLotMandatory;
            position.PurchaseDeliveryNotePosQuantity = Data.PurchaseDeliveryNoteItems.Where(i => i.Beposinx == row.Inx).Sum(i => i.Quantity);
            positions.Add(position);
        }
        response.PurchaseDeliveryNotePositionData = new PurchaseDeliveryNotePositionData { PurchaseDeliveryNotePositions = positions, Dimensions = new List<Measurement>() };
        return response;
    }

    /// <summary>Finishes all the given orders, or none when one is unknown or held by another user.</summary>
    public FinishPurchaseOrdersResponse FinishPurchaseOrders(FinishPurchaseOrdersRequest request)
    {
        FinishPurchaseOrdersResponse response = new FinishPurchaseOrdersResponse();
        if (request.PurchaseOrderNumbers == null || request.PurchaseOrderNumbers.Count == 0)
            return Fail(response, "No purchase orders given.");
        foreach (long number in request.PurchaseOrderNumbers)
        {
            PurchaseOrderRow order = Find(number);
            if (order == null)
                return Fail(response, NotFound(number));
            if (IsLocked(order, request))
                return Fail(response, Locked(order));
        }

        foreach (long number in request.PurchaseOrderNumbers)
            Find(number).Finished = true;
        return response;
    }

    /// <summary>
    /// Open orders, by number, of the supplier, into the stock and with a position of the item, as
    /// far as these are given; an unknown item or supplier is an error.
    /// </summary>
    public GetPurchaseOrdersResponse GetPurchaseOrders(GetPurchaseOrdersRequest request)
    {
        GetPurchaseOrdersResponse response = new GetPurchaseOrdersResponse();
        IEnumerable<PurchaseOrderRow> orders = Data.PurchaseOrders.Where(o => !o.Finished);
        if (!string.IsNullOrEmpty(request.ItemNumber))
        {
            ItemRow item = Data.FindItem(request.ItemNumber);
            if (item == null)
                return Fail(response, "Item " + request.ItemNumber + " not found.");
            orders = orders.Where(o => Data.PurchaseOrderPositions.Any(p => p.PurchaseOrderNumber == o.PurchaseOrderNumber && p.ItemNumber == item.ItemNumber));
        }
        if (request.SupplierNumber != null)
        {
            if (!Data.Suppliers.Any(s => s.SupplierNumber == request.SupplierNumber))
                return Fail(response, "Supplier " + request.SupplierNumber + " not found.");
            orders = orders.Where(o => o.SupplierNumber == request.SupplierNumber);
        }
        if (request.StockNumber != null)
            orders = orders.Where(o => o.StockNumber == request.StockNumber);

        response.PurchaseOrders = orders.OrderBy(o => o.PurchaseOrderNumber).Select(o =>
        {
            PurchaseOrder dto = Copy<PurchaseOrder>(o);
            dto.Name1 = Data.Suppliers.FirstOrDefault(s => s.SupplierNumber == o.SupplierNumber)?.Name1;
            return dto;
        }).ToList();
        return response;
    }

    private PurchaseOrderRow Find(long? number)
    {
        return Data.PurchaseOrders.FirstOrDefault(o => o.PurchaseOrderNumber == number);
    }

    private bool IsLocked(PurchaseOrderRow order, OBDALIA.Mobile.ConnectionModels.Models.ServiceRequest request)
    {
        return !string.IsNullOrEmpty(order.LockedBy) && !string.Equals(order.LockedBy, Session(request).UserName, StringComparison.OrdinalIgnoreCase);
    }

    private static string NotFound(long? number)
    {
        return "Purchase order " + number + " not found.";
    }

    private static string Locked(PurchaseOrderRow order)
    {
        return "Purchase order " + order.PurchaseOrderNumber + " is locked by user " + order.LockedBy + ".";
    }
}
