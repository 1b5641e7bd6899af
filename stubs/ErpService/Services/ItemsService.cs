// Stand-in for the ERP web service: IItems (item search, item data, packaging units, barcodes).
using OBDALIA.Mobile.ConnectionModels.Models;
using OBDALIA.Mobile.ConnectionModels.Models.Areas.MasterData.Items;
using OBDALIA.Mobile.ConnectionModels.Models.Areas.MasterData.Items.DTO;

namespace ErpService.Services;

public class ItemsService : ServiceBase, IItems
{
    /// <summary>
    /// Items with exactly this Barcode, whose number starts with ItemNumber, and whose row property
    /// named by each filter key equals its value (all conditions together). Finding nothing for a
    /// barcode or item number is an error; a filter alone may give an empty list.
    /// </summary>
    public SearchItemsResponse SearchItems(SearchItemsRequest request)
    {
        SearchItemsResponse response = new SearchItemsResponse();
        IEnumerable<ItemRow> items = Data.Items;
        if (!string.IsNullOrEmpty(request.Barcode))
        {
            HashSet<string> numbers = Data.ItemBarcodes.Where(b => b.Barcode == request.Barcode).Select(b => b.ItemNumber).ToHashSet(StringComparer.OrdinalIgnoreCase);
            items = items.Where(i => numbers.Contains(i.ItemNumber));
        }
        if (!string.IsNullOrEmpty(request.ItemNumber))
            items = items.Where(i => i.ItemNumber.StartsWith(request.ItemNumber, StringComparison.OrdinalIgnoreCase));
        foreach (ComparisonQuery<SearchItemsFilterKey> filter in request.Filter ?? new List<ComparisonQuery<SearchItemsFilterKey>>())
        {
            var property = typeof(ItemRow).GetProperty(filter.Key.ToString());
            if (property == null || filter.Operator != ComparisonOperator.Equals)
                return Fail(response, "Filter " + filter.Key + " " + filter.Operator + " is not supported.");
            items = items.Where(i => Equals(property.GetValue(i), Convert.ChangeType(filter.Value, property.PropertyType)));
        }

        response.Items = items.Select(i => Copy<SearchedItem>(i)).ToList();
        if (response.Items.Count == 0 && (!string.IsNullOrEmpty(request.Barcode) || !string.IsNullOrEmpty(request.ItemNumber)))
            return Fail(response, "No item found for " + (string.IsNullOrEmpty(request.Barcode) ? "item number " + request.ItemNumber : "barcode " + request.Barcode) + ".");
        return response;
    }

    public GetItemDataResponse GetItemData(GetItemDataRequest request)
    {
        GetItemDataResponse response = new GetItemDataResponse();
        ItemRow item = Data.FindItem(request.ScannedItemNumber);
        if (item == null)
            return Fail(response, NotFound(request.ScannedItemNumber));

        response.ItemData = Copy<ItemData>(item);
        return response;
    }

    /// <summary>An unknown number is a valid answer here (false), not an error.</summary>
    public GetIsItemNumberValidResponse GetIsItemNumberValid(GetIsItemNumberValidRequest request)
    {
        return new GetIsItemNumberValidResponse { ItemNumberValid = Data.FindItem(request.ScannedItemNumber) != null };
    }

    public GetPackagingUnitsResponse GetPackagingUnits(GetPackagingUnitsRequest request)
    {
        GetPackagingUnitsResponse response = new GetPackagingUnitsResponse();
        ItemRow item = Data.FindItem(request.ItemNumber);
        if (item == null)
            return Fail(response, NotFound(request.ItemNumber));

        response.packagingUnits = PackagingUnitsOf(item).Select(p => Copy<ItemPackagingUnit>(p)).ToList();
        return response;
    }

    public GetIsEndProductResponse GetIsEndProduct(GetIsEndProductRequest request)
    {
        GetIsEndProductResponse response = new GetIsEndProductResponse();
        ItemRow item = Data.FindItem(request.ItemNumber);
        if (item == null)
            return Fail(response, NotFound(request.ItemNumber));

        response.IsEndProduct = item.IsEndProduct;
        return response;
    }

    /// <summary>
    /// The item's barcodes, its suppliers (number and name) and its quantity units: the base unit
    /// and its packaging units.
    /// </summary>
    public GetItemBarcodesResponse GetItemBarcodes(GetItemBarcodesRequest request)
    {
        GetItemBarcodesResponse response = new GetItemBarcodesResponse();
        ItemRow item = Data.FindItem(request.ItemNumber);
        if (item == null)
            return Fail(response, NotFound(request.ItemNumber));

        List<long> suppliers = SupplierNumbersOf(item);
        response.Barcodes = Data.ItemBarcodes.Where(b => b.ItemNumber == item.ItemNumber).Select(b => Copy<ItemBarcode>(b)).ToList();
        response.ItemSupplierNumbers = suppliers;
        response.ItemSuppliers = suppliers.ToDictionary(n => n, n => Data.Suppliers.FirstOrDefault(s => s.SupplierNumber == n)?.Name1);
        response.ItemQuantityUnits = QuantityUnitsOf(item);
        return response;
    }

    /// <summary>
    /// Adds the barcode for one of the item's suppliers and quantity units (default: base unit).
    /// When other items use the barcode already, nothing is added and they are listed.
    /// </summary>
    public AddItemBarcodeResponse AddItemBarcode(AddItemBarcodeRequest request)
    {
        AddItemBarcodeResponse response = new AddItemBarcodeResponse { AlreadyAssignedItemNumbers = new List<string>() };
        ItemRow item = Data.FindItem(request.ItemNumber);
        if (item == null)
            return Fail(response, NotFound(request.ItemNumber));
        if (string.IsNullOrWhiteSpace(request.Barcode))
            return Fail(response, "No barcode given.");
        if (request.SupplierNumber == null || !SupplierNumbersOf(item).Contains(request.SupplierNumber.Value))
            return Fail(response, "Supplier " + request.SupplierNumber + " does not supply item " + item.ItemNumber + ".");
        string unit = string.IsNullOrEmpty(request.QuantityUnit) ? item.QuantityUnit : request.QuantityUnit;
        if (!QuantityUnitsOf(item).Contains(unit))
            return Fail(response, "Item " + item.ItemNumber + " has no quantity unit " + unit + ".");

        List<ItemBarcodeRow> users = Data.ItemBarcodes.Where(b => b.Barcode == request.Barcode).ToList();
        if (users.Any(b => b.ItemNumber == item.ItemNumber))
            return Fail(response, "Item " + item.ItemNumber + " has barcode " + request.Barcode + " already.");
        if (users.Count > 0)
        {
            response.AlreadyAssignedItemNumbers = users.Select(b => b.ItemNumber).Distinct().ToList();
            response.AddMessage("Barcode " + request.Barcode + " belongs to item " + string.Join(", ", response.AlreadyAssignedItemNumbers) + " already; it was not added.", MessageLevel.Warning);
            return response;
        }

        Data.ItemBarcodes.Add(new ItemBarcodeRow
        {
            Inx = ErpData.NextNumber(Data.ItemBarcodes.Select(b => b.Inx)),
            ItemNumber = item.ItemNumber,
            Barcode = request.Barcode,
            QuantityUnit = unit,
            SupplierNumber = request.SupplierNumber
        });
        return response;
    }

    public DeleteItemBarcodeResponse DeleteItemBarcode(DeleteItemBarcodeRequest request)
    {
        DeleteItemBarcodeResponse response = new DeleteItemBarcodeResponse();
        ItemBarcodeRow barcode = Data.ItemBarcodes.FirstOrDefault(b => b.Inx == request.Inx);
        if (barcode == null)
            return Fail(response, "Barcode entry " + request.Inx + " not found.");

        Data.ItemBarcodes.Remove(barcode);
        response.Successful = true;
        return response;
    }

    private static string NotFound(string itemNumber)
    {
        return "Item " + itemNumber + " not found.";
    }

    private IEnumerable<ItemPackagingUnitRow> PackagingUnitsOf(ItemRow item)
    {
        return Data.ItemPackagingUnits.Where(p => p.ItemNumber == item.ItemNumber);
    }

    private List<long> SupplierNumbersOf(ItemRow item)
    {
        return Data.ItemSuppliers.Where(s => s.ItemNumber == item.ItemNumber).Select(s => s.SupplierNumber).ToList();
    }

    private List<string> QuantityUnitsOf(ItemRow item)
    {
        return new[] { item.QuantityUnit }.Concat(PackagingUnitsOf(item).Select(p => p.PackagingUnit)).Distinct().ToList();
    }
}
