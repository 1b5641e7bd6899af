/*
 * WCF service contract for baskets: listing them, reading one, updating it, adding items, creating
 * an order from a basket and deleting it. Each operation takes one request message and returns one
 * response message of its own type.
 */
using System.ServiceModel;

namespace OBDALIA.Mobile.ConnectionModels.Models.Areas.OrderProcessing.Basket
{
	[ServiceContract]
	public interface IBasket : IBaseService
	{
		[OperationContract]
		GetBasketsResponse GetBaskets(GetBasketsRequest request);

		[OperationContract]
		GetBasketResponse GetBasket(GetBasketRequest request);

		[OperationContract]
		UpdateBasketResponse UpdateBasket(UpdateBasketRequest request);

		[OperationContract]
		AddBasketItemsResponse AddBasketItems(AddBasketItemsRequest request);

		[OperationContract]
		CreateOrderFromBasketResponse CreateOrderFromBasket(CreateOrderFromBasketRequest request);

		[OperationContract]
		DeleteBasketResponse DeleteBasket(DeleteBasketRequest request);
	}
}
