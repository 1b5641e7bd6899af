// Stand-in for the ERP web service: IOrders (customer order search).
using OBDALIA.Mobile.ConnectionModels.Models.Areas.OrderProcessing.Orders;
using OBDALIA.Mobile.ConnectionModels.Models.Areas.OrderProcessing.Orders.DTO;
using DTO = OBDALIA.Mobile.ConnectionModels.Models.Areas.OrderProcessing.Orders.DTO;

namespace ErpService.Services;

public class OrdersService : ServiceBase, IOrders
{
    /// <summary>
    /// Orders with the given number and/or whose number, customer number, keyword, name, city or
    /// purchase order number contains the text, without case; all orders when neither is given.
    /// Order is set when exactly one order is found. Finding none is an error.
    /// </summary>
    public SearchOrderResponse SearchOrder(SearchOrderRequest request)
    {
        SearchOrderResponse response = new SearchOrderResponse();
        IEnumerable<OrderRow> orders = Data.Orders;
        if (request.OrderNumber != null)
            orders = orders.Where(o => o.OrderNumber == request.OrderNumber);
        if (!string.IsNullOrWhiteSpace(request.SearchText))
        {
            string text = request.SearchText.Trim();
            orders = orders.Where(o => new[] { o.OrderNumber.ToString(), o.CustomerNumber.ToString(), o.Keyword, o.Name1, o.City, o.PurchaseOrderNumber }
                .Any(v => v != null && v.Contains(text, StringComparison.OrdinalIgnoreCase)));
        }

        List<OrderRow> found = orders.ToList();
        if (found.Count == 0)
            return Fail(response, "No order found for " + (request.OrderNumber != null ? "number " + request.OrderNumber : "'" + request.SearchText + "'") + ".");
        response.Orders = found.Select(o => Copy<SearchedOrder>(o)).ToList();
        if (found.Count == 1)
            response.Order = Copy<DTO.Order>(found[0]);
        return response;
    }

    public GetOrderResponse GetOrder(GetOrderRequest request)
    {
        throw new NotImplementedException();
    }
}
