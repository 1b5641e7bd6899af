// Stand-in for the ERP web service: IStockLocations (stocks and locations, their properties, pallet
// locations, location labels). Printing is a device: each label print is recorded in
// ErpData.PrintJobs and reported on the console.
using OBDALIA.Mobile.ConnectionModels.Models.Areas.StockManagement.StockLocations;

namespace ErpService.Services;

public class StockLocationsService : ServiceBase, IStockLocations
{
    /// <summary>An unknown stock is a valid answer (IsAvailable false), not an error.</summary>
    public ExistsStockResponse ExistsStock(ExistsStockRequest request)
    {
        StockRow stock = Data.FindStock(request.StockNumber);
        return new ExistsStockResponse
        {
            StockNumber = request.StockNumber,
            Description = stock?.Description,
            IsAvailable = stock != null,
            IsActive = stock?.IsActive ?? false,
            IsStockLocationMandatory = stock?.IsStockLocationMandatory ?? false
        };
    }

    /// <summary>
    /// The location by number, or by name within the stock (in any stock when none is given). An
    /// unknown location is a valid answer, not an error.
    /// </summary>
    public ExistsStockLocationResponse ExistsStockLocation(ExistsStockLocationRequest request)
    {
        StockLocationRow location = Find(request.StockNumber, request.StockLocationName, request.StockLocationNumber);
        StockRow stock = Data.FindStock(location?.StockNumber ?? request.StockNumber);
        return new ExistsStockLocationResponse
        {
            StockNumber = stock?.StockNumber ?? request.StockNumber,
            StockLocationName = location?.StockLocationName ?? request.StockLocationName,
            StockLocationNumber = location?.StockLocationNumber,
            IsStockLocationAvailable = location != null,
            IsStockAvailable = stock != null,
            IsStockActive = stock?.IsActive ?? false,
            IsStockLocationMandatory = stock?.IsStockLocationMandatory ?? false
        };
    }

    /// <summary>Each asked property with its value; an unknown location gives IsAvailable false and none.</summary>
    public GetStockLocationPropertiesResponse GetStockLocationProperties(GetStockLocationPropertiesRequest request)
    {
        StockLocationRow location = Find(request.StockNumber, request.StockLocationName, request.StockLocationNumber);
        return new GetStockLocationPropertiesResponse
        {
            IsAvailable = location != null,
            LocationProperties = location == null ? new List<KeyValuePair<StockLocationProperty, bool>>()
                : (request.SelectProperties ?? new List<StockLocationProperty>()).Select(p => new KeyValuePair<StockLocationProperty, bool>(p, location.Has(p))).ToList()
        };
    }

    /// <summary>
    /// The pallet location already reserved with this reservation info, else the first free one
    /// (not reserved, holding nothing), which is then reserved with it.
    /// </summary>
    public GetPalletStockLocationResponse GetPalletStockLocation(GetPalletStockLocationRequest request)
    {
        GetPalletStockLocationResponse response = new GetPalletStockLocationResponse();
        if (Data.FindStock(request.StockNumber) == null)
            return Fail(response, "Stock " + request.StockNumber + " not found.");
        if (string.IsNullOrEmpty(request.ReservationInfo))
            return Fail(response, "No reservation info given.");

        List<StockLocationRow> pallets = Data.StockLocations.Where(l => l.StockNumber == request.StockNumber && l.Has(StockLocationProperty.IsPallettLocation) && l.Has(StockLocationProperty.IsActive)).ToList();
        StockLocationRow location = pallets.FirstOrDefault(l => l.ReservationInfo == request.ReservationInfo)
            ?? pallets.FirstOrDefault(l => l.ReservationInfo == null && !Data.StockQuantities.Any(q => q.StockNumber == l.StockNumber && q.StockLocationName == l.StockLocationName));
        if (location == null)
            return Fail(response, "No free pallet location in stock " + request.StockNumber + ".");

        location.ReservationInfo = request.ReservationInfo;
        response.StockNumber = location.StockNumber;
        response.StockLocationNumber = location.StockLocationNumber;
        response.StockLocationName = location.StockLocationName;
        return response;
    }

    public PrintStockLocationLabelResponse PrintStockLocationLabel(PrintStockLocationLabelRequest request)
    {
        PrintStockLocationLabelResponse response = new PrintStockLocationLabelResponse();
        StockLocationRow location = Find(request.StockNumber, request.StockLocationName, null);
        if (location == null)
            return Fail(response, "Stock location " + request.StockLocationName + " not found" + (request.StockNumber == null ? "." : " in stock " + request.StockNumber + "."));

        string error = StockPrinting.Print(Data, Session(request).UserName, "StockLocationLabel", request.PrinterName, request.PrintLayout, location.StockNumber, location.StockLocationName);
        return error == null ? response : Fail(response, error);
    }

    private StockLocationRow Find(long? stockNumber, string name, long? number)
    {
        if (number != null)
            return Data.StockLocations.FirstOrDefault(l => l.StockLocationNumber == number && (stockNumber == null || l.StockNumber == stockNumber));
        return Data.StockLocations.FirstOrDefault(l => (stockNumber == null || l.StockNumber == stockNumber) && string.Equals(l.StockLocationName, name, StringComparison.OrdinalIgnoreCase));
    }
}
