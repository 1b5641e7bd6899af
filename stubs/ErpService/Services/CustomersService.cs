// Stand-in for the ERP web service: ICustomers (customer search).
using OBDALIA.Mobile.ConnectionModels.Models.Areas.MasterData.Customers;
using OBDALIA.Mobile.ConnectionModels.Models.Areas.MasterData.Customers.DTO;

namespace ErpService.Services;

public class CustomersService : ServiceBase, ICustomers
{
    /// <summary>
    /// With CustomerNumber: that customer as Customer (and as the one entry of Customers). With
    /// SearchText: every customer whose number, search key, name, street, post code or city contains
    /// it, without case. With neither: all customers. Finding none is an error.
    /// </summary>
    public SearchCustomerResponse SearchCustomer(SearchCustomerRequest request)
    {
        SearchCustomerResponse response = new SearchCustomerResponse();
        IEnumerable<CustomerRow> customers = Data.Customers;
        if (request.CustomerNumber != null)
            customers = customers.Where(c => c.CustomerNumber == request.CustomerNumber);
        if (!string.IsNullOrWhiteSpace(request.SearchText))
        {
            string text = request.SearchText.Trim();
            customers = customers.Where(c => new[] { c.CustomerNumber.ToString(), c.SearchKey, c.Name1, c.Street, c.PostCode, c.City }
                .Any(v => v != null && v.Contains(text, StringComparison.OrdinalIgnoreCase)));
        }

        response.Customers = customers.Select(c => Copy<SearchedCustomer>(c)).ToList();
        if (response.Customers.Count == 0)
            return Fail(response, "No customer found for " + (request.CustomerNumber != null ? "number " + request.CustomerNumber : "'" + request.SearchText + "'") + ".");
        if (request.CustomerNumber != null)
            response.Customer = Copy<Customer>(customers.First());
        return response;
    }
}
