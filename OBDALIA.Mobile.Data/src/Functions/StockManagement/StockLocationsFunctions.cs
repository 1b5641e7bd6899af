/*
 * Answers stock and stock-location questions by sending requests over an IStockLocations channel
 * through Client.CallServiceMethod and copying each response onto a nested FunctionResult type.
 * The two existence checks look first in static TransientCache instances, which every instance of
 * the class shares. These caches are keyed by ConnectionState.Database plus a string built from
 * the arguments, and on a miss the call goes to the service. GetIsPickupLocation builds on
 * GetStockLocationProperties by asking only for IsPickup. The pallet lookup and the label print
 * call the service directly, without caching.
 */
using System.Collections.Generic;
using System.Linq;
using OBDALIA.Mobile.Auxiliary.UserAuthorization;
using OBDALIA.Mobile.ConnectionModels.Models.Areas.StockManagement.StockLocations;
using OBDALIA.Mobile.Data.Cache;
using OBDALIA.Mobile.Data.Connections.LCWebService;
using OBDALIA.Mobile.ExtensionMethods;
using OBDALIA.Mobile.Settings;

namespace OBDALIA.Mobile.Data.Functions.StockManagement
{
    public class StockLocationsFunctions : FunctionsBase
    {
        #region Cache

        /// <summary>
        /// Both caches are static fields, so their entries are shared by all instances of the class
        /// and outlive any one of them.
        /// </summary>
        private static readonly TransientCache<ExistsStockResult> _ExistsStockCache = new TransientCache<ExistsStockResult>(300);
        private static TransientCache<ExistsStockLocationResult> _ExistsStockLocationCache = new TransientCache<ExistsStockLocationResult>(300);

        #endregion

        public StockLocationsFunctions(DatabaseSettings databaseSettings, ConnectionState connectionState) : base(databaseSettings, connectionState)
        {
        }

        /// <summary>
        /// Returns the stored result when one exists for this stock number on the current
        /// ConnectionState.Database, and otherwise asks the service. The key is the number's plain
        /// text, so stock 12 is looked up as "12" together with the database.
        /// </summary>
        public ExistsStockResult ExistsStock(long stockNumber)
        {
            ExistsStockResult result = _ExistsStockCache.Get(ConnectionState.Database, stockNumber.ToString());

            // A null from Get means no stored entry, so control falls through to the service call.
            if (result != null)
                return result;

            result = Client.CallServiceMethod<ExistsStockRequest, ExistsStockResponse, IStockLocations, ExistsStockResult>
            (
                () =>
                {
                    return new ExistsStockRequest()
                    {
                        StockNumber = stockNumber
                    };
                },
                (request, channel) =>
                {
                    return channel.ExistsStock(request);
                },
                (response, r) =>
                {
                    // Every response field is copied, including StockNumber and Description, so a
                    // stored result carries the whole answer.
                    r.StockNumber = response.StockNumber;
                    r.IsAvailable = response.IsAvailable;
                    r.IsActive = response.IsActive;
                    r.IsStockLocationMandatory = response.IsStockLocationMandatory;
                    r.Description = response.Description;
                }
            );

            // A successful result is stored after the call, so later lookups for the same stock
            // number and database skip the service; a failed call is asked again next time.
            if (result.ResultType == FunctionResultType.Success)
                _ExistsStockCache.Add(ConnectionState.Database, stockNumber.ToString(), result);

            return result;
        }

        /// <summary>
        /// Follows the same cache-then-service pattern as ExistsStock, but uses a composite key
        /// because three arguments shape the answer. stockNumber is optional and defaults to null.
        /// </summary>
        public ExistsStockLocationResult ExistsStockLocation(string stockLocationName, long? stockLocationNumber, long? stockNumber = null)
        {
            // The key joins stockNumber, stockLocationName and stockLocationNumber with '|'. For
            // example, 12, "A-01" and no number give "12|A-01|", and a null stockNumber gives
            // "|A-01|", so calls that differ only in the location number keep their own entries.
            string key = $"{stockNumber}|{stockLocationName}|{stockLocationNumber}";
            ExistsStockLocationResult result = _ExistsStockLocationCache.Get(ConnectionState.Database, key);

            if (result != null)
                return result;

            result = Client.CallServiceMethod<ExistsStockLocationRequest, ExistsStockLocationResponse, IStockLocations, ExistsStockLocationResult>
            (
                () =>
                {
                    return new ExistsStockLocationRequest()
                    {
                        StockLocationName = stockLocationName,
                        StockLocationNumber = stockLocationNumber,
                        StockNumber = stockNumber
                    };
                },
                (request, channel) =>
                {
                    return channel.ExistsStockLocation(request);
                },
                (response, r) =>
                {
                    // The identifiers are read back from the response rather than copied from the
                    // arguments, so the result shows the values the service returned.
                    r.StockNumber = response.StockNumber;
                    r.StockLocationName = response.StockLocationName;
                    r.StockLocationNumber = response.StockLocationNumber;
                    r.IsStockAvailable = response.IsStockAvailable;
                    r.IsStockLocationAvailable = response.IsStockLocationAvailable;
                    r.IsStockActive = response.IsStockActive;
                    r.IsStockLocationMandatory = response.IsStockLocationMandatory;
                }
            );

            // The same key as the lookup above; only a successful result is stored.
            if (result.ResultType == FunctionResultType.Success)
                _ExistsStockLocationCache.Add(ConnectionState.Database, key, result);

            return result;
        }

        /// <summary>
        /// locationProperties is a params array, so callers list the wanted properties after the
        /// location, and calling with none sends an empty list. These results are not cached.
        /// </summary>
        public GetStockLocationPropertiesResult GetStockLocationProperties(long stockNumber, string stockLocationName, long? stockLocationNumber, params StockLocationProperty[] locationProperties)
        {
            return Client.CallServiceMethod<GetStockLocationPropertiesRequest, GetStockLocationPropertiesResponse, IStockLocations, GetStockLocationPropertiesResult>
            (
                () =>
                {
                    return new GetStockLocationPropertiesRequest()
                    {
                        StockNumber = stockNumber,
                        StockLocationName = stockLocationName,
                        StockLocationNumber = stockLocationNumber,

                        SelectProperties = locationProperties.ToList()
                    };
                },
                (request, channel) =>
                {
                    return channel.GetStockLocationProperties(request);
                },
                (response, r) =>
                {
                    // IsAvailable and the property pairs are taken as sent; GetIsPickupLocation
                    // allows for a null or empty list here.
                    r.IsAvailable = response.IsAvailable;
                    r.LocationProperties = response.LocationProperties;
                }
            );
        }

        /// <summary>
        /// Asks only for the IsPickup property and returns its flag, and reports the location's
        /// availability through isAvailable.
        /// </summary>
        public bool GetIsPickupLocation(long stockNumber, string stockLocationName, long? stockLocationNumber, out bool isAvailable)
        {
            // isAvailable starts as false and is replaced by r.IsAvailable once the properties
            // call returns.
            isAvailable = false;

            var r = GetStockLocationProperties(stockNumber, stockLocationName, stockLocationNumber, StockLocationProperty.IsPickup);

            // A null or empty list gives false. Otherwise the first pair's Value is used, since
            // IsPickup is the only property requested. For example, a list holding (IsPickup,
            // true) returns true.
            bool isPickup = r.LocationProperties != null && r.LocationProperties.Count > 0 ? r.LocationProperties.First().Value : false;

            isAvailable = r.IsAvailable;

            return isPickup;
        }

        /// <summary>
        /// Sends the stock number and reservationInfo, and returns the stock, location name and
        /// location number from the response. Nothing is cached.
        /// </summary>
        public GetPalletStockLocationResult GetPalletStockLocation(long stockNumber, string reservationInfo)
        {
            return Client.CallServiceMethod<GetPalletStockLocationRequest, GetPalletStockLocationResponse, IStockLocations, GetPalletStockLocationResult>
            (
                () =>
                {
                    return new GetPalletStockLocationRequest()
                    {
                        StockNumber = stockNumber,

                        ReservationInfo = reservationInfo
                    };
                },
                (request, channel) =>
                {
                    return channel.GetPalletStockLocation(request);
                },
                (response, r) =>
                {
                    // A null response leaves StockNumber, StockLocationName and
                    // StockLocationNumber at null, so callers should check them as well as
                    // ResultType.
                    if (response != null)
                    {
                        r.StockNumber = response.StockNumber;
                        r.StockLocationName = response.StockLocationName;
                        r.StockLocationNumber = response.StockLocationNumber;
                    }
                }
            );
        }

        /// <summary>
        /// stockNumber may be null; it is sent together with the location name, printer name and
        /// print layout.
        /// </summary>
        public PrintStockLocationLabelResult PrintStockLocationLabel(string printerName, string printLayout, long? stockNumber, string stockLocationName)
        {
            return Client.CallServiceMethod<PrintStockLocationLabelRequest, PrintStockLocationLabelResponse, IStockLocations, PrintStockLocationLabelResult>
            (
                () =>
                {
                    return new PrintStockLocationLabelRequest()
                    {
                        PrinterName = printerName,
                        PrintLayout = printLayout,

                        StockLocationName = stockLocationName,
                        StockNumber = stockNumber
                    };
                },
                (request, channel) =>
                {
                    return channel.PrintStockLocationLabel(request);
                },
                (response, r) =>
                {
                    
                }
            );
        }

        #region Results

        /// <summary>
        /// Filled from ExistsStock responses and stored whole in the cache. StockNumber is nullable
        /// here, while the number in the request is not.
        /// </summary>
        public class ExistsStockResult : FunctionResult
        {
            public long? StockNumber { get; set; }
            public string Description { get; set; }
            public bool IsAvailable { get; set; }
            public bool IsActive { get; set; }
            public bool IsStockLocationMandatory { get; set; }
        }

        public class ExistsStockLocationResult : FunctionResult
        {
            public long? StockNumber { get; set; }
            public string StockLocationName { get; set; }
            public long? StockLocationNumber { get; set; }
            public bool IsStockLocationAvailable { get; set; }
            public bool IsStockAvailable { get; set; }
            public bool IsStockActive { get; set; }
            public bool IsStockLocationMandatory { get; set; }
        }

        /// <summary>
        /// LocationProperties holds property and flag pairs; GetIsPickupLocation reads only the
        /// first pair.
        /// </summary>
        public class GetStockLocationPropertiesResult : FunctionResult
        {
            public bool IsAvailable { get; set; }
            public List<KeyValuePair<StockLocationProperty, bool>> LocationProperties { get; set; }
        }

        /// <summary>
        /// All three fields are nullable and stay null when the service returns no response.
        /// </summary>
        public class GetPalletStockLocationResult : FunctionResult
        {
            public long? StockNumber { get; set; }
            public long? StockLocationNumber { get; set; }
            public string StockLocationName { get; set; }
        }

        /// <summary>
        /// Adds no fields, because the mapper for the print call is empty; callers read the outcome
        /// only from what FunctionResult provides.
        /// </summary>
        public class PrintStockLocationLabelResult : FunctionResult
        {

        }

        #endregion
    }
}
