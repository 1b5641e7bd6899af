/*
 * WCF service contract for stock transfers: performing a quick transfer, listing its items,
 * finishing it, deleting transfer positions and executing a complete transfer, with an enum of
 * quick transfer position types.
 */
using System.ServiceModel;

namespace OBDALIA.Mobile.ConnectionModels.Models.Areas.StockManagement.StockTransfer
{
	public enum QuickTransferPositionType
	{
		/// <summary>
		/// NotAssigned is 0, the value an unset field of this type holds; the other types follow as
		/// 1 to 4.
		/// </summary>
		NotAssigned,
		FreeTransfer,
		ProductionWithdrawal,
		ProjectTransfer,
		Consignment
	}
	
	[ServiceContract]
	public interface IStockTransfer : IBaseService
	{
		[OperationContract]
		QuickTransferResponse QuickTransfer(QuickTransferRequest request);

		[OperationContract]
		GetQuickTransferItemsResponse GetQuickTransferItems(GetQuickTransferItemsRequest request);

		[OperationContract]
		ExecuteCompleteStockTransferResponse ExecuteCompleteStockTransfer(ExecuteCompleteStockTransferRequest request);

		[OperationContract]
		FinishQuickTransferResponse FinishQuickTransfer(FinishQuickTransferRequest request);

		[OperationContract]
		DeleteStockTransferPositionsResponse DeleteStockTransferPositions(DeleteStockTransferPositionsRequest request);
	}
}
