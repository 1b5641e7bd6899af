/*
 * Declares the assembly order contract and the enums it uses. Its operations find orders and read
 * an order, its production lines, and the current or next work step position, records and items.
 * Others act on a step: stock postings with lot or serial assignment, cancelling a posting,
 * production and consumption entries, rejects, cost center time recording, comments and record
 * value updates, up to completing the step or the whole order. GetGenericDataList and
 * GetMissingPartsAssemblyOrders return further lists.
 */
using System.Runtime.Serialization;
using System.ServiceModel;

namespace OBDALIA.Mobile.ConnectionModels.Models.Areas.Production.AssemblyOrders
{
	/// <summary>
	/// Values are not consecutive. MasterData is 0 and AdditionalWithdrawal is 1, while 3, 7 and 9
	/// are set explicitly, so 2, 4, 5, 6 and 8 have no name and a cast such as (DispoStatus)2 gives
	/// an unnamed value.
	/// </summary>
	public enum DispoStatus
	{
		MasterData,
		AdditionalWithdrawal,
		MaterialStockTransfer = 3,
		Production = 7,
		Consumption = 9
	}

	/// <summary>
	/// Members run from Material at 0 to Unknown5 at 5 in declaration order.
	/// </summary>
	public enum AssemblyOrderPositionType
	{
		Material,
		Wage,
		Production,
		WorkingProcess,
		Text,
		Unknown5
	}
	
	/// <summary>
	/// With DataContract on the enum and EnumMember on all five members, each type name can be
	/// serialized.
	/// </summary>
	[DataContract]
	public enum GenericDataType
	{
		[EnumMember]
		Date,
		[EnumMember]
		Double,
		[EnumMember]
		Guid,
		[EnumMember]
		Integer,
		[EnumMember]
		String,
	}

	[ServiceContract]
	public interface IAssemblyOrders : IBaseService
	{
		[OperationContract]
		GetGenericDataListResponse GetGenericDataList(GetGenericDataListRequest request);
		[OperationContract]
		AssignLotToWorkStepItemAndDoStockPostingResponse AssignLotToWorkStepItemAndDoStockPosting(AssignLotToWorkStepItemAndDoStockPostingRequest request);

		[OperationContract]
		GetAssemblyOrderProductionLinesResponse GetAssemblyOrderProductionLines(GetAssemblyOrderProductionLinesRequest request);

		[OperationContract]
		AssignSerialToWorkStepItemAndDoStockPostingResponse AssignSerialToWorkStepItemAndDoStockPosting(AssignSerialToWorkStepItemAndDoStockPostingRequest request);

		[OperationContract]
		CancelStockPostingResponse CancelStockPosting(CancelStockPostingRequest request);
		
		[OperationContract]
		SearchAssemblyOrdersResponse SearchAssemblyOrders(SearchAssemblyOrdersRequest request);

		[OperationContract]
		GetCurrentWorkStepRecordsResponse GetCurrentWorkStepRecords(GetCurrentWorkStepRecordsRequest request);

		[OperationContract]
		UpdateAssemblyOrderPositionRecordValueResponse UpdateAssemblyOrderPositionRecordValue(UpdateAssemblyOrderPositionRecordValueRequest request);

		[OperationContract]
		GetCurrentWorkStepItemsResponse GetCurrentWorkStepItems(GetCurrentWorkStepItemsRequest request);
		[OperationContract]
		GetAssemblyOrderResponse GetAssemblyOrder(GetAssemblyOrderRequest request);
		[OperationContract]
		GetWorkStepItemResponse GetWorkStepItem(GetWorkStepItemRequest request);
		[OperationContract]
		AddProductionResponse AddProduction(AddProductionRequest request);
		[OperationContract]
		AddProductionConsumptionResponse AddProductionConsumption(AddProductionConsumptionRequest request);
		[OperationContract]
		RejectItemsResponse RejectItems(RejectItemsRequest request);
		/// <summary>
		/// Starting and stopping are separate operations, and this contract itself does not tie a
		/// stop to an earlier start.
		/// </summary>
		[OperationContract]
		StartCostCenterTimeRecordingResponse StartCostCenterTimeRecording(StartCostCenterTimeRecordingRequest request);
		[OperationContract]
		StopCostCenterTimeRecordingResponse StopCostCenterTimeRecording(StopCostCenterTimeRecordingRequest request);
		[OperationContract]
		StockPostingResponse StockPosting(StockPostingRequest request);
		[OperationContract]
		GetCurrentWorkStepPositionResponse GetCurrentWorkStepPosition(GetCurrentWorkStepPositionRequest request);
		[OperationContract]
		GetNextWorkStepPositionResponse GetNextWorkStepPosition(GetNextWorkStepPositionRequest request);
		[OperationContract]
		CompleteWorkStepResponse CompleteWorkStep(CompleteWorkStepRequest request);
		[OperationContract]
		CompleteOrderResponse CompleteOrder(CompleteOrderRequest request);
		[OperationContract]
		SetAssemblyOrderPositionCommentResponse SetAssemblyOrderPositionComment(SetAssemblyOrderPositionCommentRequest request);

		[OperationContract]
		GetMissingPartsAssemblyOrdersResponse GetMissingPartsAssemblyOrders(GetMissingPartsAssemblyOrdersRequest request);
	}
}
