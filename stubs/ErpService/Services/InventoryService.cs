// Stand-in for the ERP web service: IInventory (counts of an inventory and their differences to the
// book quantities).
using OBDALIA.Mobile.ConnectionModels.Models.Areas.StockManagement.Inventory;

namespace ErpService.Services;

public class InventoryService : ServiceBase, IInventory
{
    /// <summary>
    /// Stores the count of the item at the location in the inventory (the given one, else the
    /// stock's latest) on a count list (a new one when none is given or CreateNewNumber is set).
    /// An item at a location not planned gets a line planned with its book quantity. A second count
    /// is added to the first with AllowMultipleEntries, and refused without.
    /// </summary>
    public AddInventoryItemResponse AddInventoryItem(AddInventoryItemRequest request)
    {
        AddInventoryItemResponse response = new AddInventoryItemResponse();
        ItemRow item = Data.FindItem(request.ItemNumber);
        if (item == null)
            return Fail(response, "Item " + request.ItemNumber + " not found.");
        InventoryRow inventory = request.InventoryNumber != null
            ? Data.Inventories.FirstOrDefault(i => i.InventoryNumber == request.InventoryNumber)
            : Data.Inventories.LastOrDefault(i => i.StockNumber == request.StockNumber);
        if (inventory == null)
            return Fail(response, request.InventoryNumber != null ? "Inventory " + request.InventoryNumber + " not found." : "No inventory for stock " + request.StockNumber + ".");
        if (request.StockNumber != null && request.StockNumber != inventory.StockNumber)
            return Fail(response, "Inventory " + inventory.InventoryNumber + " is for stock " + inventory.StockNumber + ", not " + request.StockNumber + ".");
        StockLocationRow location = Data.FindStockLocation(inventory.StockNumber, request.StockLocationName);
        if (location == null)
            return Fail(response, "Stock location " + request.StockLocationName + " not found in stock " + inventory.StockNumber + ".");
        if (request.Quantity < 0)
            return Fail(response, "Quantity " + request.Quantity + " is not valid.");

        InventoryLineRow line = Data.InventoryLines.FirstOrDefault(l => l.InventoryNumber == inventory.InventoryNumber && l.ItemNumber == item.ItemNumber && l.StockLocationName == location.StockLocationName);
        if (line != null && line.ActualQuantity != null && !request.AllowMultipleEntries)
            return Fail(response, "Item " + item.ItemNumber + " at " + location.StockLocationName + " has been counted already.");
        if (line == null)
        {
            line = new InventoryLineRow
            {
                Inx = ErpData.NextNumber(Data.InventoryLines.Select(l => l.Inx)),
                InventoryNumber = inventory.InventoryNumber,
                ItemNumber = item.ItemNumber,
                StockLocationName = location.StockLocationName,
                PlannedQuantity = Data.QuantitiesAt(item.ItemNumber, location.StockNumber, location.StockLocationName).Sum(q => q.Quantity)
            };
            Data.InventoryLines.Add(line);
        }

        line.ActualQuantity = (line.ActualQuantity ?? 0) + request.Quantity;
        line.CountListNumber = request.CreateNewNumber || request.CountListNumber == null
            ? ErpData.NextNumber(Data.InventoryLines.Where(l => l.CountListNumber != null).Select(l => l.CountListNumber.Value))
            : request.CountListNumber;
        line.BookingDate = DateTime.Now;

        response.InventoryNumber = inventory.InventoryNumber;
        response.CountListNumber = line.CountListNumber;
        response.SumItemQuantity = Data.InventoryLines.Where(l => l.InventoryNumber == inventory.InventoryNumber && l.ItemNumber == item.ItemNumber).Sum(l => l.ActualQuantity ?? 0);
        return response;
    }

    /// <summary>The lines of the inventory; the difference is counted minus planned (none until counted).</summary>
    public GetInventoryItemsResponse GetInventoryItems(GetInventoryItemsRequest request)
    {
        GetInventoryItemsResponse response = new GetInventoryItemsResponse();
        InventoryRow inventory = Data.Inventories.FirstOrDefault(i => i.InventoryNumber == request.InventoryNumber);
        if (inventory == null)
            return Fail(response, "Inventory " + request.InventoryNumber + " not found.");

        response.Items = Data.InventoryLines.Where(l => l.InventoryNumber == inventory.InventoryNumber).OrderBy(l => l.Inx).Select((l, i) =>
        {
            ItemRow item = Data.FindItem(l.ItemNumber);
            return new InventoryItem
            {
                InventoryInx = inventory.InventoryNumber,
                Inx = l.Inx,
                RowNumber = i + 1,
                ItemNumber = item.ItemNumber,
                ItemInx = item.Inx,
                ItemDescription1 = item.ItemName,
                QuantityUnit = item.QuantityUnit,
                IsLotMandatory = item.IsLotMandatory,
                IsSerialMandatory = item.IsSerialMandatory,
                BookingDate = l.BookingDate,
                StockNumber = inventory.StockNumber,
                StockLocationNumber = Data.FindStockLocation(inventory.StockNumber, l.StockLocationName).StockLocationNumber,
                PlannedQuantity = l.PlannedQuantity,
                ActualQuantity = l.ActualQuantity,
                DifferenceQuantity = l.ActualQuantity - l.PlannedQuantity
            };
        }).ToList();
        return response;
    }
}
