// Stand-in for the ERP web service: IStockInformation (supplier serial numbers, lots, storage
// location suggestion and check).
using OBDALIA.Mobile.ConnectionModels.Models.Areas.StockManagement.StockInformation;
using OBDALIA.Mobile.ConnectionModels.Models.Areas.StockManagement.StockLocations;

namespace ErpService.Services;

public class StockInformationService : ServiceBase, IStockInformation
{
    public GetSupplierSerialNumberResponse GetSupplierSerialNumber(GetSupplierSerialNumberRequest request)
    {
        GetSupplierSerialNumberResponse response = new GetSupplierSerialNumberResponse();
        SerialNumberRow serial = Data.SerialNumbers.FirstOrDefault(s => string.Equals(s.ItemNumber, request.ItemNumber, StringComparison.OrdinalIgnoreCase) && s.SerialNumber == request.SerialNumber);
        if (serial == null)
            return Fail(response, "Serial number " + request.SerialNumber + " of item " + request.ItemNumber + " not found.");

        response.SupplierSerialNumber = serial.SupplierSerialNumber;
        return response;
    }

    public GetLotInformationResponse GetLotInformation(GetLotInformationRequest request)
    {
        GetLotInformationResponse response = new GetLotInformationResponse();
        LotRow lot = Data.Lots.FirstOrDefault(l => string.Equals(l.ItemNumber, request.ItemNumber, StringComparison.OrdinalIgnoreCase) && l.LotNumber == request.LotNumber);
        if (lot == null)
            return Fail(response, "Lot " + request.LotNumber + " of item " + request.ItemNumber + " not found.");

        response.Lot = Copy<LotCommonInformation>(lot);
        return response;
    }

    /// <summary>
    /// The caller's suggestion when it is a storage location of the stock, else the item's default
    /// location there, else a storage location that holds the item already.
    /// </summary>
    public GetSuggestedItemStorageStockLocationResponse GetSuggestedItemStorageStockLocation(GetSuggestedItemStorageStockLocationRequest request)
    {
        GetSuggestedItemStorageStockLocationResponse response = new GetSuggestedItemStorageStockLocationResponse();
        ItemRow item = Data.FindItem(request.ItemNumber);
        if (item == null)
            return Fail(response, "Item " + request.ItemNumber + " not found.");
        if (Data.FindStock(request.StockNumber) == null)
            return Fail(response, "Stock " + request.StockNumber + " not found.");

        StockLocationRow suggested = Data.FindStockLocation(request.StockNumber, request.SuggestedStockLocationName);
        if (suggested == null || !IsStorage(suggested))
            suggested = Data.StockLocations.FirstOrDefault(l => l.StockNumber == request.StockNumber && l.DefaultItemNumber == item.ItemNumber && IsStorage(l))
                ?? Data.StockQuantities.Where(q => q.ItemNumber == item.ItemNumber && q.StockNumber == request.StockNumber)
                    .Select(q => Data.FindStockLocation(q.StockNumber, q.StockLocationName)).FirstOrDefault(IsStorage);
        if (suggested == null)
            return Fail(response, "No storage location for item " + item.ItemNumber + " in stock " + request.StockNumber + ".");

        response.SuggestedStockLocationName = suggested.StockLocationName;
        return response;
    }

    /// <summary>
    /// Valid when the target is a storage location of the stock and is the suggested one, or a
    /// reason for not taking the suggested one is given.
    /// </summary>
    public CheckStorageStockLocationResponse CheckStorageStockLocation(CheckStorageStockLocationRequest request)
    {
        CheckStorageStockLocationResponse response = new CheckStorageStockLocationResponse();
        if (Data.FindItem(request.ItemNumber) == null)
            return Fail(response, "Item " + request.ItemNumber + " not found.");
        StockLocationRow target = Data.FindStockLocation(request.StockNumber, request.TargetStockLocationName);
        if (target == null)
            return Fail(response, "Stock location " + request.TargetStockLocationName + " not found in stock " + request.StockNumber + ".");

        bool isSuggested = string.IsNullOrEmpty(request.SuggestedStockLocationName) || string.Equals(target.StockLocationName, request.SuggestedStockLocationName, StringComparison.OrdinalIgnoreCase);
        response.IsStockLocationValid = IsStorage(target) && (isSuggested || request.IgnoreSuggestedStockLocationReason != IgnoreSuggestedStockLocationReason.None);
        return response;
    }

    /// <summary>An active, unlocked location that is not for pickup, pallets or shipping.</summary>
    private static bool IsStorage(StockLocationRow location)
    {
        return location != null && location.Has(StockLocationProperty.IsActive) && !location.Has(StockLocationProperty.IsLocked)
            && !location.Has(StockLocationProperty.IsPickup) && !location.Has(StockLocationProperty.IsPallettLocation) && !location.Has(StockLocationProperty.IsShippingLocation);
    }
}
