/*
 * Wraps three stock-availability queries of the IAvailability service. Each public method hands
 * Client.CallServiceMethod three lambdas: a factory that builds the request from the method's
 * arguments, a call that sends that request over the channel, and a mapping that copies response
 * fields into a FunctionResult subclass. The class keeps no state of its own beyond what the base
 * constructor receives from the database settings and connection state. The methods do not depend
 * on each other and can be called in any order.
 */
using System.Collections.Generic;
using OBDALIA.Mobile.Auxiliary.UserAuthorization;
using OBDALIA.Mobile.ConnectionModels.Models.Areas.StockManagement.Availability;
using OBDALIA.Mobile.Data.Connections.LCWebService;
using OBDALIA.Mobile.Settings;

namespace OBDALIA.Mobile.Data.Functions.StockManagement
{
    public class AvailabilityFunctions : FunctionsBase
    {
        public AvailabilityFunctions(DatabaseSettings databaseSettings, ConnectionState connectionState) : base(databaseSettings, connectionState) { }

        /// <summary>
        /// Returns the stock quantity records for one item. The response's list reference is
        /// assigned directly to the result, so a null list in the response stays null.
        /// </summary>
        public GetItemStockQuantitiesResult GetItemStockQuantities(string itemNumber) => Client.CallServiceMethod(() => new GetItemStockQuantitiesRequest() { ItemNumber = itemNumber },
                (GetItemStockQuantitiesRequest request, IAvailability channel) => { return channel.GetItemStockQuantities(request); },
                (GetItemStockQuantitiesResponse response, GetItemStockQuantitiesResult r) => { r.ItemStockQuantities = response.ItemStockQuantities; });

        /// <summary>
        /// Asks whether a serial number exists for the item in the given stock and stock location.
        /// Only the IsAvailable flag is copied back from the response.
        /// </summary>
        public ExistsSerialNumberResult ExistsSerialNumber(string serialNumber, string itemNumber, long stockNumber, string stockLocationName)
            => Client.CallServiceMethod(
            () => new ExistsSerialNumberRequest()
            {
                SerialNumber = serialNumber,
                ItemNumber = itemNumber,
                StockNumber = stockNumber,
                StockLocationName = stockLocationName
            },
                (ExistsSerialNumberRequest request, IAvailability channel) => { return channel.ExistsSerialNumber(request); },
                (ExistsSerialNumberResponse response, ExistsSerialNumberResult r) => { r.IsAvailable = response.IsAvailable; });

        /// <summary>
        /// Works like ExistsSerialNumber, but also sends a quantity along with the lot number. The
        /// answer is again reduced to the single IsAvailable flag.
        /// </summary>
        public ExistsLotNumberResult ExistsLotNumber(string lotNumber, string itemNumber, long stockNumber, string stockLocationName, decimal quantity)
            => Client.CallServiceMethod(
            () => new ExistsLotNumberRequest()
            {
                LotNumber = lotNumber,
                ItemNumber = itemNumber,
                Quantity = quantity,
                StockNumber = stockNumber,
                StockLocationName = stockLocationName
            },
                (ExistsLotNumberRequest request, IAvailability channel) => { return channel.ExistsLotNumber(request); },
                (ExistsLotNumberResponse response, ExistsLotNumberResult r) => { r.IsAvailable = response.IsAvailable; });

        public class GetItemStockQuantitiesResult : FunctionResult
        {
            public List<ItemStockQuantity> ItemStockQuantities { get; set; }
        }

        /// <summary>
        /// Both Exists results carry a single bool, which stays false until the mapping lambda sets
        /// it.
        /// </summary>
        public class ExistsSerialNumberResult : FunctionResult
        {
            public bool IsAvailable { get; set; }
        }

        public class ExistsLotNumberResult : FunctionResult
        {
            public bool IsAvailable { get; set; }
        }

    }


}
