/*
 * WCF service contract for goods receipt: reading a goods received note, reading a purchase order
 * for receipt and creating a purchase delivery note from a purchase order.
 */
using System.ServiceModel;

namespace OBDALIA.Mobile.ConnectionModels.Models.Areas.StockManagement.GoodsReceived
{
	[ServiceContract]
	public interface IGoodsReceived : IBaseService
	{
		[OperationContract]
		GetGoodsReceivedNoteResponse GetGoodsReceivedNote(GetGoodsReceivedNoteRequest request);

		[OperationContract]
		GetGoodsReceivedPurchaseOrderResponse GetGoodsReceivedPurchaseOrder(GetGoodsReceivedPurchaseOrderRequest request);

		/// <summary>
		/// Same name and same request and response types as the operation in IPurchaseOrders.
		/// </summary>
		[OperationContract]
		CreatePurchaseDeliveryNoteFromPurchaseOrderResponse CreatePurchaseDeliveryNoteFromPurchaseOrder(CreatePurchaseDeliveryNoteFromPurchaseOrderRequest request);
	}
}
