/*
 * Wraps four stock-information service operations behind plain methods. Each builds a request from
 * its arguments, sends it over an IStockInformation channel through Client.CallServiceMethod, and
 * copies the answer onto a nested result type derived from FunctionResult. The methods keep no
 * state of their own and need no call order. The database settings and connection state given to
 * the constructor go to FunctionsBase. Each result class adds only the field its mapper fills.
 */
using OBDALIA.Mobile.Auxiliary;
using OBDALIA.Mobile.Auxiliary.UserAuthorization;
using OBDALIA.Mobile.ConnectionModels;
using OBDALIA.Mobile.ConnectionModels.Models.Areas.Common;
using OBDALIA.Mobile.ConnectionModels.Models.Areas.StockManagement.StockInformation;
using OBDALIA.Mobile.Data.Connections.LCWebService;
using OBDALIA.Mobile.ExtensionMethods;
using OBDALIA.Mobile.Settings;

namespace OBDALIA.Mobile.Data.Functions.StockManagement
{
    public class StockInformationFunctions : FunctionsBase
    {
        /// <summary>
        /// Both arguments are passed straight to FunctionsBase; the class adds nothing of its own
        /// to construction.
        /// </summary>
        public StockInformationFunctions(DatabaseSettings databaseSettings, ConnectionState connectionState) : base(databaseSettings, connectionState)
        {
        }

        public GetSupplierSerialNumberResult GetSupplierSerialNumber(string itemNumber, string serialNumber)
        {
            // CallServiceMethod takes three lambdas in this order: one builds the request, one
            // sends it on the channel and returns the response, and one copies response fields
            // onto the result r. The four type arguments name the request, response, channel
            // interface and result types, and every method below repeats the same pattern with its
            // own types.
            return Client.CallServiceMethod<GetSupplierSerialNumberRequest, GetSupplierSerialNumberResponse, IStockInformation, GetSupplierSerialNumberResult>

                (()=>
                    {
                        return new GetSupplierSerialNumberRequest()
                        {
                            ItemNumber = itemNumber,
                            SerialNumber = serialNumber
                        };
                    },
                    (request,channel) =>
                    {
                        return channel.GetSupplierSerialNumber(request);
                    },
                    (response,r) =>
                    {
                        r.SupplierSerialNumber = response.SupplierSerialNumber;
                    }
                );
        }

        /// <summary>
        /// Same three-step call as above; of the response, only the lot record is kept, in Lot.
        /// </summary>
        public GetLotInformationResult GetLotInformation(string itemNumber, string lotNumber)
        {
            return Client.CallServiceMethod<GetLotInformationRequest, GetLotInformationResponse, IStockInformation, GetLotInformationResult>

                (() =>
                {
                    return new GetLotInformationRequest()
                    {
                        ItemNumber = itemNumber,
                        LotNumber = lotNumber
                    };
                },
                    (request, channel) =>
                    {
                        return channel.GetLotInformation(request);
                    },
                    (response, r) =>
                    {
                        r.Lot = response.Lot;
                    }
                );
        }

        /// <summary>
        /// suggestedStockLocationName defaults to null and is put into the request as given, so a
        /// caller may send a preferred location or none at all. The answer comes back in
        /// SuggestedStockLocationName.
        /// </summary>
        public GetSuggestedItemStorageStockLocationResult GetSuggestedItemStorageStockLocation(string itemNumber, long stockNumber, string? suggestedStockLocationName = null)
        {
            return Client.CallServiceMethod<GetSuggestedItemStorageStockLocationRequest, GetSuggestedItemStorageStockLocationResponse, IStockInformation, GetSuggestedItemStorageStockLocationResult>

                (() =>
                    {
                        return new GetSuggestedItemStorageStockLocationRequest()
                        {
                            ItemNumber = itemNumber,
                            StockNumber = stockNumber,
                            SuggestedStockLocationName = suggestedStockLocationName
                        };
                    },
                    (request, channel) =>
                    {
                        return channel.GetSuggestedItemStorageStockLocation(request);
                    },
                    (response, r) =>
                    {
                        r.SuggestedStockLocationName = response.SuggestedStockLocationName;
                    }
                );
        }

        /// <summary>
        /// All six arguments go into the request unchanged, including a null stockNumber or a null
        /// successLogBookEntry. The only value read back from the response is the
        /// IsStockLocationValid flag.
        /// </summary>
        public CheckStorageStockLocationResult CheckStorageStockLocation(string itemNumber, long? stockNumber, string targetStockLocationName, string suggestedStockLocationName, IgnoreSuggestedStockLocationReason ignoreSuggestedStockLocationReason, LogBookEntry? successLogBookEntry)
        {
            return Client.CallServiceMethod<CheckStorageStockLocationRequest, CheckStorageStockLocationResponse, IStockInformation, CheckStorageStockLocationResult>

                (() =>
                {
                    return new CheckStorageStockLocationRequest()
                    {
                        ItemNumber = itemNumber,
                        StockNumber = stockNumber,
                        TargetStockLocationName = targetStockLocationName,
                        SuggestedStockLocationName = suggestedStockLocationName,
                        IgnoreSuggestedStockLocationReason = ignoreSuggestedStockLocationReason,
                        SuccessLogBookEntry = successLogBookEntry
                    };
                },
                    (request, channel) =>
                    {
                        return channel.CheckStorageStockLocation(request);
                    },
                    (response, r) =>
                    {
                        r.IsStockLocationValid = response.IsStockLocationValid;
                    }
                );
        }

        #region Results

        /// <summary>
        /// The result classes are nested in the functions class, so callers refer to them as
        /// StockInformationFunctions.GetSupplierSerialNumberResult and so on.
        /// </summary>
        public class GetSupplierSerialNumberResult : FunctionResult
        {
            public string SupplierSerialNumber { get; set; }
        }


        public class GetLotInformationResult : FunctionResult
        {
            public LotCommonInformation Lot { get; set; }
        }

        public class GetSuggestedItemStorageStockLocationResult : FunctionResult
        {
            public string SuggestedStockLocationName { get; set; }
        }

        /// <summary>
        /// IsStockLocationValid keeps its default of false unless the mapper sets it from the
        /// response.
        /// </summary>
        public class CheckStorageStockLocationResult : FunctionResult
        {
            public bool IsStockLocationValid { get; set; }
        }

        #endregion

    }
}
