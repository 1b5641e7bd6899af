/*
 * WCF service contract for orders: searching them and reading a single order, each with its own
 * request and response types.
 */
using System.ServiceModel;

namespace OBDALIA.Mobile.ConnectionModels.Models.Areas.OrderProcessing.Orders
{
	[ServiceContract]
	public interface IOrders : IBaseService
	{
		[OperationContract]
		SearchOrderResponse SearchOrder(SearchOrderRequest request);

		[OperationContract]
		GetOrderResponse GetOrder(GetOrderRequest request);
	}
}
