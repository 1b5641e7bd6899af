/*
 * WCF service contract for consignment work on delivery proposals: fetching the next proposal or a
 * given one, reading an item's open quantity, recording picked items, creating notes from a
 * proposal and adding empties to a packing list. GetOrderInfo and GetConsignmentInfoBySql are
 * further reads.
 */
using System.ServiceModel;

namespace OBDALIA.Mobile.ConnectionModels.Models.Areas.OrderProcessing.Consignment
{
	[ServiceContract]
	public interface IConsignment : IBaseService
	{
		[OperationContract]
		GetNextDeliveryProposalResponse GetNextDeliveryProposal(GetNextDeliveryProposalRequest request);

		[OperationContract]
		GetDeliveryProposalResponse GetDeliveryProposal(GetDeliveryProposalRequest request);

		[OperationContract]
		GetOpenDeliveryProposalItemQuantityResponse GetOpenDeliveryProposalItemQuantity(GetOpenDeliveryProposalItemQuantityRequest request);

		/// <summary>
		/// Like every operation here, this one has its own pair of request and response types, so
		/// changing one call's message does not touch the others.
		/// </summary>
		[OperationContract]
		AddDeliveryProposalPickedItemResponse AddDeliveryProposalPickedItem(AddDeliveryProposalPickedItemRequest request);

		[OperationContract]
		CreateNotesFromDeliveryProposalResponse CreateNotesFromDeliveryProposal(CreateNotesFromDeliveryProposalRequest request);

		[OperationContract]
		AddEmptiesToPackingListResponse AddEmptiesToPackingList(AddEmptiesToPackingListRequest request);

		[OperationContract]
		GetOrderInfoResponse GetOrderInfo(GetOrderInfoRequest request);

		[OperationContract]
		GetConsignmentInfoBySqlResponse GetConsignmentInfoBySql(GetConsignmentInfoBySqlRequest request);
	}
}
