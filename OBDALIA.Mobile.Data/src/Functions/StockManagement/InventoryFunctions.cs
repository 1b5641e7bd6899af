/*
 * Adds counted items to an inventory and reads an inventory's entries back through the IInventory
 * service. AddInventoryItem forwards a request object built by the caller. GetInventoryItems
 * builds its own request and converts each returned row into an InventoryEntryModel view model.
 * Both methods go through Client.CallServiceMethod with a request factory, a channel call and a
 * mapping lambda that fills the result.
 */
using System.Collections.Generic;
using OBDALIA.Mobile.Auxiliary.UserAuthorization;
using OBDALIA.Mobile.ConnectionModels.Models.Areas.StockManagement.Inventory;
using OBDALIA.Mobile.Data.Connections.LCWebService;
using OBDALIA.Mobile.Settings;
using OBDALIA.Mobile.ViewModels.Models.StockManagement.Inventory;

namespace OBDALIA.Mobile.Data.Functions.StockManagement
{
    public class InventoryFunctions : FunctionsBase
    {
        public InventoryFunctions(DatabaseSettings databaseSettings, ConnectionState connectionState) : base(databaseSettings, connectionState) { }

        /// <summary>
        /// The factory returns the caller's request object unchanged. In the mapping, a null
        /// SumItemQuantity becomes 0 through GetValueOrDefault, while CountListNumber and
        /// InventoryNumber are copied as nullable values.
        /// </summary>
        public AddInventoryItemResult AddInventoryItem(AddInventoryItemRequest request)
         => Client.CallServiceMethod<AddInventoryItemRequest, AddInventoryItemResponse, IInventory, AddInventoryItemResult>(
                    () => request,
                    (AddInventoryItemRequest request, IInventory channel) => { return channel.AddInventoryItem(request); },
                    (AddInventoryItemResponse response, AddInventoryItemResult r) => { r.CountListNumber = response.CountListNumber; r.InventoryNumber = response.InventoryNumber; r.SumItemQuantity = response.SumItemQuantity.GetValueOrDefault(); }
                );

        public GetInventoryItemsResult GetInventoryItems(long inventoryNumber)
         => Client.CallServiceMethod(
                    () => new GetInventoryItemsRequest() { InventoryNumber = inventoryNumber },
                    (GetInventoryItemsRequest request, IInventory channel) => { return channel.GetInventoryItems(request); },
                    (GetInventoryItemsResponse response, GetInventoryItemsResult r) =>
                    {
                        // ConvertAll builds a new list with one InventoryEntryModel per returned
                        // row, copying eleven fields one to one. A field added to the row type
                        // reaches the view model only if it is also assigned here.
                        r.Items = response.Items.ConvertAll(x => new InventoryEntryModel()
                        {
                            ActualQuantity = x.ActualQuantity,
                            BookingDate = x.BookingDate,
                            DifferenceQuantity = x.DifferenceQuantity,
                            InventoryInx = x.InventoryInx,
                            Inx = x.Inx,
                            ItemInx = x.ItemInx,
                            ItemNumber = x.ItemNumber,
                            PlannedQuantity = x.PlannedQuantity,
                            RowNumber = x.RowNumber,
                            StockLocationNumber = x.StockLocationNumber,
                            StockNumber = x.StockNumber
                        });
                    }
                );


        public class AddInventoryItemResult : FunctionResult
        {
            /// <summary>
            /// The setters are internal, so only code in this assembly, such as the mapping in
            /// AddInventoryItem, can fill these values.
            /// </summary>
            public long? CountListNumber { get; internal set; }

            public long? InventoryNumber { get; internal set; }

            public decimal SumItemQuantity { get; internal set; }
        }

        public class GetInventoryItemsResult : FunctionResult
        {
            public long? InventoryNumber { get; set; }
            public List<InventoryEntryModel> Items { get; internal set; }
        }

    }
}
