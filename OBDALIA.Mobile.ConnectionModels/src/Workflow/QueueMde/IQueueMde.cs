/*
 * Declares the QueueMde contract, which fetches the next task and finishes a task, with enums for
 * queue document types and task progress status.
 */
using System.ServiceModel;

namespace OBDALIA.Mobile.ConnectionModels.Models.Areas.Workflow.QueueMde
{
	/// <summary>
	/// Each member carries a DllNumber value that is separate from its own enum value, which still
	/// runs from 0 to 5 in declaration order.
	/// </summary>
	public enum QueueMdeDocumentTypes
	{
		[DllNumber(4950)]
		PurchaseDeliveryNote,
		[DllNumber(47)]
		StockTransfer,
		[DllNumber(2522)]
		ConsignmentList,
		[DllNumber(1590)]
		ConsignmentNote,
		[DllNumber(4951)]
		StockLocationEmpty,
		[DllNumber(4952)]
		InfoWaitingLocationBooking,
	}
	
	public enum QueueMdeTaskProgressingStatus
	{
		NotInProgress,
		InProgress
	}

	[ServiceContract]
	public interface IQueueMde : IBaseService
	{
		[OperationContract]
		GetNextTaskFromQueueMdeResponse GetNextTaskFromQueueMde(GetNextTaskFromQueueMdeRequest request);

		[OperationContract]
		FinishQueueMdeTaskResponse FinishQueueMdeTask(FinishQueueMdeTaskRequest request);
	}
}
