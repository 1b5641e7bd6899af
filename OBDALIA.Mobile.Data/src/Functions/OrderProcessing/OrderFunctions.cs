/*
 * Searches orders through the IOrders service channel by a search text and an optional order
 * number. It uses the same three-lambda Client.CallServiceMethod pattern as the other function
 * classes, and it also hands the result's error message back through an out parameter.
 */
using System.Collections.Generic;
using OBDALIA.Mobile.Auxiliary.UserAuthorization;
using OBDALIA.Mobile.ConnectionModels.Models.Areas.OrderProcessing.Orders;
using OBDALIA.Mobile.Data.Connections.LCWebService;
using OBDALIA.Mobile.Settings;
using DTO = OBDALIA.Mobile.ConnectionModels.Models.Areas.OrderProcessing.Orders.DTO;

namespace OBDALIA.Mobile.Data.Functions.OrderProcessing
{
    public class OrderFunctions : FunctionsBase
    {
        public OrderFunctions(DatabaseSettings databaseSettings, ConnectionState connectionState) : base(databaseSettings, connectionState)
        {
        }

        /// <summary>
        /// errorMessage is set first only because an out parameter must be assigned. It is then
        /// replaced by result?.ErrorMessage, so a null result yields a null message, not an empty
        /// one.
        /// </summary>
        public SearchOrdersResult SearchOrders(string searchKey, long? orderNumber, out string errorMessage)
        {
            SearchOrdersResult result;
            errorMessage = string.Empty;

            result = Client.CallServiceMethod<SearchOrderRequest, SearchOrderResponse, IOrders, SearchOrdersResult>(
                    () =>
                    {
                        return new SearchOrderRequest()
                        {
                            SearchText = searchKey,
                            OrderNumber = orderNumber
                        };
                    },
                    (request, channel) =>
                    {
                        return channel.SearchOrder(request);
                    },
                    (response, r) =>
                    {
                        // Both the list of matching orders and a single Order are copied, so the
                        // response can carry several matches, one matching order, or both.
                        r.Orders = response.Orders;
                        r.Order = response.Order;
                    });

            errorMessage = result?.ErrorMessage;
            return result;
        }

        /// <summary>
        /// Return type of SearchOrders; it inherits ErrorMessage from FunctionResult.
        /// </summary>
        public class SearchOrdersResult : FunctionResult
        {
            public List<DTO.SearchedOrder> Orders { get; set; }
            public DTO.Order Order { get; set; }
        }
    }
}
