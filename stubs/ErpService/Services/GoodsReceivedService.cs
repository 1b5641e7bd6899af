// Stand-in for the ERP web service: IGoodsReceived (purchase orders and purchase delivery notes for
// goods receipt), on the purchasing data of Data/ErpData.Purchasing.cs.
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
        PurchaseDeliveryNoteRow note = Data.FindPurchaseDeliveryNote(request.PurchaseDeliveryNoteNumber);
        if (note == null)
            return Fail(response, ErpData.PurchaseDeliveryNoteNotFound(request.PurchaseDeliveryNoteNumber));

        response.GoodsReceivedNote = new GoodsReceivedNote
        {
            Header = new GoodsReceivedNoteHeader { PurchaseDeliveryNoteNumber = note.PurchaseDeliveryNoteNumber, SupplierNumber = note.SupplierNumber, Address = Copy<RawAddress>(Data.FindSupplier(note.SupplierNumber)) },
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
        PurchaseOrderRow order = Data.FindPurchaseOrder(request.PurchaseOrderNumber);
        if (order == null)
            return Fail(response, ErpData.PurchaseOrderNotFound(request.PurchaseOrderNumber));

        SupplierRow supplier = Data.FindSupplier(order.SupplierNumber);
        response.IsLocked = ErpData.IsLockedByOther(order.LockedBy, Session(request).UserName);
        response.PurchaseOrderData = new GoodsReceivedPurchaseOrderData
        {
            Inx = order.PurchaseOrderNumber,
            PurchaseOrderNumber = order.PurchaseOrderNumber,
            SupplierNumber = order.SupplierNumber,
            Name1 = supplier?.Name1,
            SearchCode = supplier?.SearchKey,
            IsFinished = order.Finished,
            CountOpenPositions = Data.PurchaseOrderPositions.Count(p => p.PurchaseOrderNumber == order.PurchaseOrderNumber
                && Data.ReceivedQuantity(p.Inx) < p.Quantity)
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
        PurchaseOrderRow order = Data.FindPurchaseOrder(request.PurchaseOrderNumber);
        string error = ErpData.CheckPurchaseOrderForDeliveryNote(order, request.PurchaseOrderNumber, Session(request).UserName);
        if (error != null)
            return Fail(response, error);
        if (string.IsNullOrWhiteSpace(request.SupplierDeliveryNoteNumber))
            return Fail(response, "The supplier's delivery note number is missing.");

        return Copy<CreatePurchaseDeliveryNoteFromPurchaseOrderResponse>(Data.AddPurchaseDeliveryNote(order, request.SupplierDeliveryNoteNumber, request.SupplierDeliveryNoteDate));
    }
}
