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
        return new GetIsPurchaseOrderNumberValidResponse { PurchaseOrderNumberExists = Data.FindPurchaseOrder(request.PurchaseOrderNumber) != null };
    }

    /// <summary>Success when the order is free or the caller's own; an error when another user holds it.</summary>
    public GetIsPurchaseOrderLockedResponse GetIsPurchaseOrderLocked(GetIsPurchaseOrderLockedRequest request)
    {
        GetIsPurchaseOrderLockedResponse response = new GetIsPurchaseOrderLockedResponse();
        PurchaseOrderRow order = Data.FindPurchaseOrder(request.PurchaseOrderNumber);
        if (order == null)
            return Fail(response, ErpData.PurchaseOrderNotFound(request.PurchaseOrderNumber));
        if (ErpData.IsLockedByOther(order.LockedBy, Session(request).UserName))
            return Fail(response, ErpData.PurchaseOrderLocked(order));
        return response;
    }

    /// <summary>A new, empty purchase delivery note of the order's supplier for an open, free order.</summary>
    public CreatePurchaseDeliveryNoteFromPurchaseOrderResponse CreatePurchaseDeliveryNoteFromPurchaseOrder(CreatePurchaseDeliveryNoteFromPurchaseOrderRequest request)
    {
        CreatePurchaseDeliveryNoteFromPurchaseOrderResponse response = new CreatePurchaseDeliveryNoteFromPurchaseOrderResponse();
        PurchaseOrderRow order = Data.FindPurchaseOrder(request.PurchaseOrderNumber);
        string error = ErpData.CheckPurchaseOrderForDeliveryNote(order, request.PurchaseOrderNumber, Session(request).UserName);
        if (error != null)
            return Fail(response, error);

        return Copy<CreatePurchaseDeliveryNoteFromPurchaseOrderResponse>(Data.AddPurchaseDeliveryNote(order, request.SupplierDeliveryNoteNumber, request.SupplierDeliveryNoteDate));
    }

    /// <summary>
    /// The order's positions, each with the quantity that purchase delivery notes hold of it so far
    /// (PurchaseDeliveryNotePosQuantity, in the item's base unit).
    /// </summary>
    public GetPurchaseDeliveryNotePositionsFromPurchaseOrderResponse GetPurchaseDeliveryNotePositionsFromPurchaseOrder(GetPurchaseDeliveryNotePositionsFromPurchaseOrderRequest request)
    {
        GetPurchaseDeliveryNotePositionsFromPurchaseOrderResponse response = new GetPurchaseDeliveryNotePositionsFromPurchaseOrderResponse();
        PurchaseOrderRow order = Data.FindPurchaseOrder(request.PurchaseOrderNumber);
        if (order == null)
            return Fail(response, ErpData.PurchaseOrderNotFound(request.PurchaseOrderNumber));

        List<PurchaseDeliveryNotePosition> positions = new List<PurchaseDeliveryNotePosition>();
        foreach (PurchaseOrderPositionRow row in Data.PurchaseOrderPositions.Where(p => p.PurchaseOrderNumber == order.PurchaseOrderNumber).OrderBy(p => p.RowNumber))
        {
            ItemRow item = Data.FindItem(row.ItemNumber);
            PurchaseDeliveryNotePosition position = Copy<PurchaseDeliveryNotePosition>(row);
            position.CustomerName1 = Data.Customers.FirstOrDefault(c => c.CustomerNumber == row.CustomerNumber)?.Name1;
            position.ItemDescription = item?.ItemName;
            position.IsSerialMandatory = item?.IsSerialMandatory;
            position.IsLotMandatory = item?.IsLotMandatory;
            position.PurchaseDeliveryNotePosQuantity = Data.ReceivedQuantity(row.Inx);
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
            PurchaseOrderRow order = Data.FindPurchaseOrder(number);
            if (order == null)
                return Fail(response, ErpData.PurchaseOrderNotFound(number));
            if (ErpData.IsLockedByOther(order.LockedBy, Session(request).UserName))
                return Fail(response, ErpData.PurchaseOrderLocked(order));
        }

        foreach (long number in request.PurchaseOrderNumbers)
            Data.FindPurchaseOrder(number).Finished = true;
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
            if (Data.FindSupplier(request.SupplierNumber) == null)
                return Fail(response, "Supplier " + request.SupplierNumber + " not found.");
            orders = orders.Where(o => o.SupplierNumber == request.SupplierNumber);
        }
        if (request.StockNumber != null)
            orders = orders.Where(o => o.StockNumber == request.StockNumber);

        response.PurchaseOrders = orders.OrderBy(o => o.PurchaseOrderNumber).Select(o =>
        {
            PurchaseOrder dto = Copy<PurchaseOrder>(o);
            dto.Name1 = Data.FindSupplier(o.SupplierNumber)?.Name1;
            return dto;
        }).ToList();
        return response;
    }
}
