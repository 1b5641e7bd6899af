/*
 * Wraps the item operations of the remote IItems service for the mobile data layer. Every method
 * passes the client three delegates: a builder for the request, a call through the service
 * channel, and a mapper that copies response fields into a result type derived from
 * FunctionResult, which also carries ErrorMessage. Most methods return that result type directly.
 * GetPackagingUnits instead writes the units into the caller's model and reports the error through
 * an out parameter. The searches convert item DTOs to SearchedItemModel, while the barcode calls
 * pass service types through unchanged.
 */
using System.Collections.Generic;
using OBDALIA.Mobile.Auxiliary.Converter;
using OBDALIA.Mobile.Auxiliary.UserAuthorization;
using OBDALIA.Mobile.ConnectionModels.Models;
using OBDALIA.Mobile.ConnectionModels.Models.Areas.MasterData.Items;
using OBDALIA.Mobile.ConnectionModels.Models.Areas.MasterData.Items.DTO;
using OBDALIA.Mobile.Data.Connections.LCWebService;
using OBDALIA.Mobile.Settings;
using OBDALIA.Mobile.ViewModels.Models.MasterData.Items;

namespace OBDALIA.Mobile.Data.Functions.MasterData.Items
{
    public class ItemsFunctions : FunctionsBase
    {
        public ItemsFunctions(DatabaseSettings databaseSettings, ConnectionState connectionState) : base(databaseSettings, connectionState)
        {
        }

        /// <summary>
        /// Items holds view models, not DTOs, and both search methods fill it the same way.
        /// </summary>
        public class SearchItemsResult : FunctionResult
        {
            public List<SearchedItemModel> Items { get; set; }
        }

        /// <summary>
        /// Both arguments are forwarded as given, so a search by one of them alone sends null or
        /// empty for the other, and no filter is set.
        /// </summary>
        public SearchItemsResult SearchItems(string barcode, string itemNumber)
        {
            return Client.CallServiceMethod<SearchItemsRequest, SearchItemsResponse, IItems, SearchItemsResult>(
                () =>
                {
                    return new SearchItemsRequest()
                    {
                        Barcode = barcode,
                        ItemNumber = itemNumber
                    };
                },
                (request, channel) =>
                {
                    return channel.SearchItems(request);
                },
                (response, r) =>
                {
                    // ConvertAll converts each element one by one and builds a new list of
                    // SearchedItemModel.
                    r.Items = response.Items.ConvertAll(x => Converter.ConvertDTOGeneric<SearchedItemModel>(x));
                }
            );
        }

        /// <summary>
        /// Sends no barcode or item number, only a single filter requiring the Emption key to equal
        /// true. The response is mapped exactly as in SearchItems.
        /// </summary>
        public SearchItemsResult SearchEmptiesItems()
        {
            return Client.CallServiceMethod<SearchItemsRequest, SearchItemsResponse, IItems, SearchItemsResult>(
                   () =>
                   {
                       return new SearchItemsRequest()
                       {
                           Filter = new List<ComparisonQuery<SearchItemsFilterKey>>()
                         {
                              new ComparisonQuery<SearchItemsFilterKey>
                              {
                                  Key = SearchItemsFilterKey.Emption,
                                  Operator = ComparisonOperator.Equals,
                                  Value = true
                              }
                         },
                       };
                   },
                   (request, channel) =>
                   {
                       return channel.SearchItems(request);
                   },
                   (response, r) =>
                   {
                       r.Items = response.Items.ConvertAll(x => Converter.ConvertDTOGeneric<SearchedItemModel>(x));
                   }
               );
        }

        /// <summary>
        /// ItemData is the service type as received and is not converted to a view model.
        /// </summary>
        public class ItemDataResult : FunctionResult
        {
            public ItemData ItemData { get; set; }
        }

        /// <summary>
        /// scannedItemNumber is sent as ScannedItemNumber, and GetIsItemNumberValid builds the same
        /// request shape against a different operation.
        /// </summary>
        public ItemDataResult GetItemData(string scannedItemNumber)
        {
            return Client.CallServiceMethod<GetItemDataRequest, GetItemDataResponse, IItems, ItemDataResult>(
                 () =>
                 {
                     return new GetItemDataRequest()
                     {
                         ScannedItemNumber = scannedItemNumber
                     };
                 },
                 (request, channel) =>
                 {
                     return channel.GetItemData(request);
                 },
                 (response, r) =>
                 {
                     // When the response is null, the mapper leaves ItemData at its default null.
                     if (response != null)
                     {
                         r.ItemData = response.ItemData;
                     }
                 }
             );
        }

        public class IsItemNumberValidResult : FunctionResult
        {
            public bool ItemNumberValid { get; set; }
        }

        public IsItemNumberValidResult GetIsItemNumberValid(string scannedItemNumber)
        {
            return Client.CallServiceMethod<GetIsItemNumberValidRequest, GetIsItemNumberValidResponse, IItems, IsItemNumberValidResult>(
                 () =>
                 {
                     return new GetIsItemNumberValidRequest()
                     {
                         ScannedItemNumber = scannedItemNumber
                     };
                 },
                 (request, channel) =>
                 {
                     return channel.GetIsItemNumberValid(request);
                 },
                 (response, r) =>
                 {
                     // With a null response, ItemNumberValid stays false, the same value as for an
                     // invalid number.
                     if (response != null)
                     {
                         r.ItemNumberValid = response.ItemNumberValid;
                     }
                 }
             );
        }

        public class PackagingUnitResult : FunctionResult
        {
            public string ItemNumber { get; set; }
            public List<ItemPackagingUnit> PackagingUnits { get; set; }
        }

        /// <summary>
        /// Reuses searchRequest as the return value, replacing only its PackagingUnits, so every
        /// other field keeps what the caller passed in.
        /// </summary>
        public ItemPackagingUnitsModel GetPackagingUnits(ItemPackagingUnitsModel searchRequest, out string errorMessage)
        {
            ItemPackagingUnitsModel itemPackagingUnitsModel = searchRequest;
            errorMessage = string.Empty;
            var result = Client.CallServiceMethod<GetPackagingUnitsRequest, GetPackagingUnitsResponse, IItems, PackagingUnitResult>(
               () =>
               {
                   // Only ItemNumber from the model is sent to the service.
                   return new GetPackagingUnitsRequest()
                   {
                       ItemNumber = searchRequest.ItemNumber
                   };
               },
               (request, channel) =>
               {
                   return channel.GetPackagingUnits(request);
               },
               (response, r) =>
               {
                   // Keeps the service's ItemPackagingUnit list, and conversion to view models
                   // happens after the call.
                   r.PackagingUnits = response.packagingUnits;
               }
           );

            // If the call gives no result or no units, PackagingUnits becomes null, overwriting
            // any list the caller's model already held.
            itemPackagingUnitsModel.PackagingUnits = result?.PackagingUnits?.ConvertDTOGeneric<List<ItemPackagingUnitModel>>();

            // Overwrites the empty default and is null when result is null, so test it with
            // string.IsNullOrEmpty rather than against an empty string.
            errorMessage = result?.ErrorMessage;
            return itemPackagingUnitsModel;
        }

        public class IsEndProductResult : FunctionResult
        {
            public bool IsEndProduct { get; set; }
        }

        public IsEndProductResult GetIsEndProduct(string scannedItemNumber)
        {
            return Client.CallServiceMethod<GetIsEndProductRequest, GetIsEndProductResponse, IItems, IsEndProductResult>(
                 () =>
                 {
                     // The scanned number goes into the request's ItemNumber field.
                     return new GetIsEndProductRequest()
                     {
                         ItemNumber = scannedItemNumber
                     };
                 },
                 (request, channel) =>
                 {
                     return channel.GetIsEndProduct(request);
                 },
                 (response, r) =>
                 {
                     // As with item number validation, a null response leaves IsEndProduct false,
                     // which looks the same as a genuine no.
                     if (response != null)
                     {
                         r.IsEndProduct = response.IsEndProduct;
                     }
                 }
             );
        }

        /// <summary>
        /// Holds service types as received: ItemSuppliers maps a long key to a string, and
        /// ItemQuantityUnits is a plain string list.
        /// </summary>
        public class GetItemBarcodesResult : FunctionResult
        {
            public List<ItemBarcode> Barcodes { get; set; }
            public Dictionary<long, string> ItemSuppliers { get; set; }
            public List<string> ItemQuantityUnits { get; set; }
        }

        /// <summary>
        /// Fetches an item's barcodes together with the supplier and quantity-unit data from the
        /// same response.
        /// </summary>
        public GetItemBarcodesResult GetItemBarcodes(string itemNumber)
        {
            return Client.CallServiceMethod<GetItemBarcodesRequest, GetItemBarcodesResponse, IItems, GetItemBarcodesResult>(
                 () =>
                 {
                     return new GetItemBarcodesRequest()
                     {
                         ItemNumber = itemNumber
                     };
                 },
                 (request, channel) =>
                 {
                     return channel.GetItemBarcodes(request);
                 },
                 (response, r) =>
                 {
                     // All three fields are copied without conversion or null checks on their
                     // contents.
                     r.Barcodes = response.Barcodes;
                     r.ItemSuppliers = response.ItemSuppliers;
                     r.ItemQuantityUnits = response.ItemQuantityUnits;
                 }
             );
        }

        public class AddItemBarcodeResult : FunctionResult
        {
            public List<string> AlreadyAssignedItemNumbers { get; set; }
        }

        /// <summary>
        /// supplierNumber may be null and is forwarded as is, like the other three values.
        /// </summary>
        public AddItemBarcodeResult AddItemBarcode(string itemNumber, string barcode, string quantityUnit, long? supplierNumber)
        {
            return Client.CallServiceMethod<AddItemBarcodeRequest, AddItemBarcodeResponse, IItems, AddItemBarcodeResult>(
                 () =>
                 {
                     return new AddItemBarcodeRequest()
                     {
                         ItemNumber = itemNumber,
                         Barcode = barcode,
                         QuantityUnit = quantityUnit,
                         SupplierNumber = supplierNumber
                     };
                 },
                 (request, channel) =>
                 {
                     return channel.AddItemBarcode(request);
                 },
                 (response, r) =>
                 {
                     // The service's list of already assigned item numbers is copied as received,
                     // and the method itself does not inspect it.
                     r.AlreadyAssignedItemNumbers = response.AlreadyAssignedItemNumbers;
                 }
             );
        }

        public class DeleteItemBarcodeResult : FunctionResult
        {
            public bool Successful { get; set; }
        }

        /// <summary>
        /// inx may be null and is forwarded unchanged in the request's Inx field.
        /// </summary>
        public DeleteItemBarcodeResult DeleteItemBarcode(long? inx)
        {
            return Client.CallServiceMethod<DeleteItemBarcodeRequest, DeleteItemBarcodeResponse, IItems, DeleteItemBarcodeResult>(
                 () =>
                 {
                     return new DeleteItemBarcodeRequest()
                     {
                         Inx = inx
                     };
                 },
                 (request, channel) =>
                 {
                     return channel.DeleteItemBarcode(request);
                 },
                 (response, r) =>
                 {
                     // Successful comes only from the response, and the method adds no check of
                     // its own.
                     r.Successful = response.Successful;
                 }
             );
        }
    }
}
