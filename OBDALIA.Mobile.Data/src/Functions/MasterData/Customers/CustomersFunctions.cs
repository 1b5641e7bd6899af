/*
 * Searches customers through the remote ICustomers service and turns the reply into view models.
 * SearchCustomers hands the client three delegates: one builds the request from the search model,
 * one sends it through the service channel, and one copies the response's customer list and single
 * customer into a SearchCustomersResult. Both values are then converted to view-model types.
 */
using System.Collections.Generic;
using OBDALIA.Mobile.Auxiliary.Converter;
using OBDALIA.Mobile.Auxiliary.UserAuthorization;
using OBDALIA.Mobile.ConnectionModels.Models.Areas.MasterData.Customers;
using OBDALIA.Mobile.ConnectionModels.Models.Areas.MasterData.Customers.DTO;
using OBDALIA.Mobile.Data.Connections.LCWebService;
using OBDALIA.Mobile.Settings;
using OBDALIA.Mobile.ViewModels.Models.MasterData.Customers;

namespace OBDALIA.Mobile.Data.Functions.MasterData.Customers
{
    public class CustomersFunctions : FunctionsBase
    {
        public CustomersFunctions(DatabaseSettings databaseSettings, ConnectionState connectionState) : base(databaseSettings, connectionState)
        {
        }

        /// <summary>
        /// Carries both a list of matches and a single Customer, because the response supplies
        /// both.
        /// </summary>
        public class SearchCustomersResult : FunctionResult
        {
            public List<SearchedCustomer> Customers { get; set; }

            public Customer Customer { get; set; }
        }

        public SearchedCustomersModel SearchCustomers(SearchCustomerModel searchRequest, out string errorMessage)
        {
            SearchedCustomersModel searchCustomer = new SearchedCustomersModel();
            errorMessage = string.Empty;
            var result = Client.CallServiceMethod<SearchCustomerRequest, SearchCustomerResponse, ICustomers, SearchCustomersResult>(
              () =>
              {
                  // A null searchRequest still produces a request, with both fields null.
                  return new SearchCustomerRequest()
                  {
                      SearchText = searchRequest?.SearchKey,
                      CustomerNumber = searchRequest?.CustomerNumber
                  };
              },
              (request, channel) =>
              {
                  return channel.SearchCustomer(request);
              },
              (response, r) =>
              {
                  r.Customers = response.Customers;
                  r.Customer = response.Customer;
              }
          );

            // Either value stays null when the result or its source is null, so callers must check
            // both properties.
            searchCustomer.SearchedCustomer = result?.Customer?.ConvertDTOGeneric<CustomerModel>();
            searchCustomer.Customers = result?.Customers?.ConvertDTOGeneric<List<SearchedCustomerModel>>();

            // Replaces the empty default and is null when no result came back.
            errorMessage = result?.ErrorMessage;
            return searchCustomer;
        }
    }
}
