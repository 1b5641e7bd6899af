// Stand-in for the ERP web service: IAvailability (stock quantities of an item, serial and lot
// number availability).
using OBDALIA.Mobile.ConnectionModels.Models.Areas.StockManagement.Availability;
using OBDALIA.Mobile.ConnectionModels.Models.Areas.StockManagement.StockLocations;

namespace ErpService.Services;

public class AvailabilityService : ServiceBase, IAvailability
{
    /// <summary>
    /// One entry per stock and location that holds the item, with its serial/lot numbers, and the
    /// stock's open quantities in the item's base unit: ordered less received on the positions of
    /// open purchase orders, and the lines of customer orders that no delivery note delivers yet.
    /// </summary>
    public GetItemStockQuantitiesResponse GetItemStockQuantities(GetItemStockQuantitiesRequest request)
    {
        GetItemStockQuantitiesResponse response = new GetItemStockQuantitiesResponse();
        ItemRow item = Data.FindItem(request.ItemNumber);
        if (item == null)
            return Fail(response, "Item " + request.ItemNumber + " not found.");

        response.ItemStockQuantities = Data.StockQuantities.Where(q => q.ItemNumber == item.ItemNumber)
            .GroupBy(q => (q.StockNumber, q.StockLocationName))
            .OrderBy(g => g.Key.StockNumber).ThenBy(g => g.Key.StockLocationName)
            .Select(g =>
            {
                StockLocationRow location = Data.FindStockLocation(g.Key.StockNumber, g.Key.StockLocationName);
                string defaultLocation = Data.StockLocations.FirstOrDefault(l => l.StockNumber == g.Key.StockNumber && l.DefaultItemNumber == item.ItemNumber)?.StockLocationName;
                string serialLots = string.Join(", ", g.Where(q => q.SerialLotNumber != null).Select(q => q.SerialLotNumber));
                decimal quantity = g.Sum(q => q.Quantity);
                decimal openPurchase = Data.PurchaseOrderPositions.Where(p => p.ItemNumber == item.ItemNumber && Data.PurchaseOrders.Any(o => o.PurchaseOrderNumber == p.PurchaseOrderNumber && !o.Finished && o.StockNumber == g.Key.StockNumber))
                    .Sum(p => Math.Max(0, p.Quantity * Data.UnitFactor(item, p.QuantityUnit).Value - Data.ReceivedQuantity(p.Inx)));
                decimal openOrder = Data.OrderItems.Where(i => i.ItemNumber == item.ItemNumber && i.StockNumber == g.Key.StockNumber && !Data.DeliveryNotes.Any(n => n.OrderNumber == i.OrderNumber))
                    .Sum(i => i.Quantity * Data.UnitFactor(item, i.QuantityUnit).Value);
                return new ItemStockQuantity
                {
                    ItemNumber = item.ItemNumber,
                    StockNumber = g.Key.StockNumber,
                    StockLocationName = g.Key.StockLocationName,
                    DefaultStockLocationName = defaultLocation,
                    IsDefaultStockLocation = defaultLocation == g.Key.StockLocationName,
                    StockQuantity = quantity,
                    AvailableQuantity = location.Has(StockLocationProperty.IsLocked) ? 0 : quantity,
                    OpenPurchaseQuantity = openPurchase,
                    OpenOrderQuantity = openOrder,
                    IsItemClean = location.Has(StockLocationProperty.IsItemClean),
                    IsLocationLocked = location.Has(StockLocationProperty.IsLocked),
                    IsFifoLocation = location.Has(StockLocationProperty.IsFifoLocation),
                    SerialNumbers = item.IsSerialMandatory ? serialLots : null,
                    LotNumbers = item.IsLotMandatory ? serialLots : null
                };
            }).ToList();
        return response;
    }

    /// <summary>True when the serial number of the item is in stock (at the stock and location, if given).</summary>
    public ExistsSerialNumberResponse ExistsSerialNumber(ExistsSerialNumberRequest request)
    {
        ExistsSerialNumberResponse response = new ExistsSerialNumberResponse();
        if (Data.FindItem(request.ItemNumber) == null)
            return Fail(response, "Item " + request.ItemNumber + " not found.");

        response.IsAvailable = InStock(request.ItemNumber, request.SerialNumber, request.StockNumber, request.StockLocationName) >= 1;
        return response;
    }

    /// <summary>True when at least the quantity (any, when none is given) of the lot is in stock there.</summary>
    public ExistsLotNumberResponse ExistsLotNumber(ExistsLotNumberRequest request)
    {
        ExistsLotNumberResponse response = new ExistsLotNumberResponse();
        if (Data.FindItem(request.ItemNumber) == null)
            return Fail(response, "Item " + request.ItemNumber + " not found.");

        decimal inStock = InStock(request.ItemNumber, request.LotNumber, request.StockNumber, request.StockLocationName);
        response.IsAvailable = request.Quantity == null ? inStock > 0 : inStock >= request.Quantity.Value;
        return response;
    }

    private decimal InStock(string itemNumber, string serialLotNumber, long? stockNumber, string locationName)
    {
        return Data.StockQuantities.Where(q => string.Equals(q.ItemNumber, itemNumber, StringComparison.OrdinalIgnoreCase) && q.SerialLotNumber == serialLotNumber
                && (stockNumber == null || q.StockNumber == stockNumber)
                && (string.IsNullOrEmpty(locationName) || string.Equals(q.StockLocationName, locationName, StringComparison.OrdinalIgnoreCase)))
            .Sum(q => q.Quantity);
    }
}
