// Stand-in for the ERP web service: IGoodsReceived (purchase orders and purchase delivery notes for
// goods receipt), on the purchasing data of Data/ErpData.Purchasing.cs.
using OBDALIA.Mobile.ConnectionModels.Models;
using OBDALIA.Mobile.ConnectionModels.Models.Areas.MasterData.Addresses;
using OBDALIA.Mobile.ConnectionModels.Models.Areas.StockManagement.GoodsReceived;
using OBDALIA.Mobile.ConnectionModels.Models.Areas.StockManagement.GoodsReceived.DTO;

namespace ErpService.Services;

public class GoodsReceivedService : ServiceBase, IGoodsReceived
{
    /// <summary>
    /// The note's header (supplier with address) and its items: the received quantity, and the
    /// ordered quantity of the purchase order position (the received one for items not ordered).
    /// </summary>
    public GetGoodsReceivedNoteResponse GetGoodsReceivedNote(GetGoodsReceivedNoteRequest request)
    {
        GetGoodsReceivedNoteResponse response = new GetGoodsReceivedNoteResponse();
        PurchaseDeliveryNoteRow note = Data.PurchaseDeliveryNotes.FirstOrDefault(n => n.PurchaseDeliveryNoteNumber == request.PurchaseDeliveryNoteNumber);
        if (note == null)
            return Fail(response, "Purchase delivery note " + request.PurchaseDeliveryNoteNumber + " not found.");

        response.GoodsReceivedNote = new GoodsReceivedNote
        {
            Header = new GoodsReceivedNoteHeader { PurchaseDeliveryNoteNumber = note.PurchaseDeliveryNoteNumber, SupplierNumber = note.SupplierNumber, Address = Copy<RawAddress>(Supplier(note.SupplierNumber)) },
            Positions = Data.PurchaseDeliveryNoteItems.Where(i => i.PurchaseDeliveryNoteNumber == note.PurchaseDeliveryNoteNumber).OrderBy(i => i.Weposinx).Select((line, index) =>
            {
                ItemRow item = Data.FindItem(line.ItemNumber);
                PurchaseOrderPositionRow ordered = Data.PurchaseOrderPositions.FirstOrDefault(p => p.Inx == line.Beposinx);
                return new GoodsReceivedNotePosition
                {
                    Inx = line.Weposinx,
                    RowNumber = index + 1,
                    ItemNumber = item.ItemNumber,
                    ItemDescription = item.ItemName,
                    QuantityUnit = line.QuantityUnit,
                    Quantity = ordered?.Quantity ?? line.Quantity,
                    GoodsReceivedQuantity = line.Quantity,
                    PurchaseOrderNumber = ordered?.PurchaseOrderNumber,
                    PurchaseOrderPositionInx = line.Beposinx,
                    IsLotMandatory = item.IsLotMandatory,
                    IsSerialMandatory = item.IsSerialMandatory,
                    StockNumber = line.StockNumber,
                    StockLocationNumber = Data.FindStockLocation(line.StockNumber, line.StockLocationName)?.StockLocationNumber,
                    IsStockLocationMandatory = Data.FindStock(line.StockNumber)?.IsStockLocationMandatory ?? false,
                    CountryOfOrigin = line.CountryOfOrigin,
                    CustomerNumber = ordered?.CustomerNumber,
                    CustomerName1 = Data.Customers.FirstOrDefault(c => c.CustomerNumber == ordered?.CustomerNumber)?.Name1
                };
            }).ToList()
        };
        return response;
    }

    /// <summary>
    /// The order with its supplier; locked when another user holds it. A position is open while
    /// delivery note items hold less than its quantity.
    /// </summary>
    public GetGoodsReceivedPurchaseOrderResponse GetGoodsReceivedPurchaseOrder(GetGoodsReceivedPurchaseOrderRequest request)
    {
        GetGoodsReceivedPurchaseOrderResponse response = new GetGoodsReceivedPurchaseOrderResponse();
        PurchaseOrderRow order = FindOrder(request.PurchaseOrderNumber);
        if (order == null)
            return Fail(response, NotFound(request.PurchaseOrderNumber));

        SupplierRow supplier = Supplier(order.SupplierNumber);
        response.IsLocked = IsLocked(order, request);
        response.PurchaseOrderData = new GoodsReceivedPurchaseOrderData
        {
            Inx = order.PurchaseOrderNumber,
            PurchaseOrderNumber = order.PurchaseOrderNumber,
            SupplierNumber = order.SupplierNumber,
            Name1 = supplier?.Name1,
            SearchCode = supplier?.SearchKey,
            IsFinished = order.Finished,
            CountOpenPositions = Data.PurchaseOrderPositions.Count(p => p.PurchaseOrderNumber == order.PurchaseOrderNumber
                && Data.PurchaseDeliveryNoteItems.Where(i => i.Beposinx == p.Inx).Sum(i => i.Quantity) < p.Quantity)
        };
        return response;
    }

    /// <summary>
    /// A new, empty purchase delivery note of the order's supplier for an open order that no other
    /// user holds, with the supplier's delivery note number, which is required.
    /// </summary>
    public CreatePurchaseDeliveryNoteFromPurchaseOrderResponse CreatePurchaseDeliveryNoteFromPurchaseOrder(CreatePurchaseDeliveryNoteFromPurchaseOrderRequest request)
    {
        CreatePurchaseDeliveryNoteFromPurchaseOrderResponse response = new CreatePurchaseDeliveryNoteFromPurchaseOrderResponse();
        PurchaseOrderRow order = FindOrder(request.PurchaseOrderNumber);
        if (order == null)
            return Fail(response, NotFound(request.PurchaseOrderNumber));
        if (order.Finished)
            return Fail(response, "Purchase order " + order.PurchaseOrderNumber + " is finished.");
        if (IsLocked(order, request))
            return Fail(response, "Purchase order " + order.PurchaseOrderNumber + " is locked by user " + order.LockedBy + ".");
        if (string.IsNullOrWhiteSpace(request.SupplierDeliveryNoteNumber))
            return Fail(response, "The supplier's delivery note number is missing.");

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
        response.SupplierName = Supplier(order.SupplierNumber)?.Name1;
        response.PurchaseDeliveryNoteNumber = note.PurchaseDeliveryNoteNumber;
        return response;
    }

    private PurchaseOrderRow FindOrder(long? purchaseOrderNumber)
    {
        return Data.PurchaseOrders.FirstOrDefault(o => o.PurchaseOrderNumber == purchaseOrderNumber);
    }

    private SupplierRow Supplier(long supplierNumber)
    {
        return Data.Suppliers.FirstOrDefault(s => s.SupplierNumber == supplierNumber);
    }

    private bool IsLocked(PurchaseOrderRow order, ServiceRequest request)
    {
        return !string.IsNullOrEmpty(order.LockedBy) && !string.Equals(order.LockedBy, Session(request).UserName, StringComparison.OrdinalIgnoreCase);
    }

    private static string NotFound(long? purchaseOrderNumber)
    {
        return "Purchase order " + purchaseOrderNumber + " not found.";
    }
}
