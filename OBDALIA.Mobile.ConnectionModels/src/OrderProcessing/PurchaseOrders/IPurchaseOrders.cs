/*
 * WCF service contract for purchase orders: validating an order number, checking whether an order
 * is locked, listing orders, reading delivery note positions from an order, creating a purchase
 * delivery note from an order and finishing orders.
 */
using System.ServiceModel;

namespace OBDALIA.Mobile.ConnectionModels.Models.Areas.OrderProcessing.PurchaseOrders
{
	[ServiceContract]
	public interface IPurchaseOrders : IBaseService
	{
		[OperationContract]
		GetIsPurchaseOrderNumberValidResponse GetIsPurchaseOrderNumberValid(GetIsPurchaseOrderNumberValidRequest request);

		[OperationContract]
		GetIsPurchaseOrderLockedResponse GetIsPurchaseOrderLocked(GetIsPurchaseOrderLockedRequest request);

		/// <summary>
		/// IGoodsReceived declares an operation with this same name and the same request and
		/// response types.
		/// </summary>
		[OperationContract]
		CreatePurchaseDeliveryNoteFromPurchaseOrderResponse CreatePurchaseDeliveryNoteFromPurchaseOrder(CreatePurchaseDeliveryNoteFromPurchaseOrderRequest request);

		[OperationContract]
		GetPurchaseDeliveryNotePositionsFromPurchaseOrderResponse GetPurchaseDeliveryNotePositionsFromPurchaseOrder(GetPurchaseDeliveryNotePositionsFromPurchaseOrderRequest request);

		[OperationContract]
		FinishPurchaseOrdersResponse FinishPurchaseOrders(FinishPurchaseOrdersRequest request);

		[OperationContract]
		GetPurchaseOrdersResponse GetPurchaseOrders(GetPurchaseOrdersRequest request);
	}
}
