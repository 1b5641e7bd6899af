/*
 * WCF service contract for purchase delivery notes: checking whether a note number is valid or a
 * note is locked, adding or updating items, adding new items and finishing a note.
 */
using System.ServiceModel;

namespace OBDALIA.Mobile.ConnectionModels.Models.Areas.OrderProcessing.PurchaseDeliveryNotes
{
	[ServiceContract]
	public interface IPurchaseDeliveryNotes : IBaseService
	{
		[OperationContract]
		GetIsPurchaseDeliveryNoteNumberValidResponse GetIsPurchaseDeliveryNoteNumberValid(GetIsPurchaseDeliveryNoteNumberValidRequest request);

		[OperationContract]
		AddOrUpdatePurchaseDeliveryNoteItemResponse AddOrUpdatePurchaseDeliveryNoteItem(AddOrUpdatePurchaseDeliveryNoteItemRequest request);

		[OperationContract]
		FinishPurchaseDeliveryNoteResponse FinishPurchaseDeliveryNote(FinishPurchaseDeliveryNoteRequest request);

		[OperationContract]
		GetIsPurchaseDeliveryNoteLockedResponse GetIsPurchaseDeliveryNoteLocked(GetIsPurchaseDeliveryNoteLockedRequest request);

		/// <summary>
		/// Declared separately from AddOrUpdatePurchaseDeliveryNoteItem, with its own request and
		/// response types.
		/// </summary>
		[OperationContract]
		AddNewPurchaseDeliveryNoteItemResponse AddNewPurchaseDeliveryNoteItem(AddNewPurchaseDeliveryNoteItemRequest request);
	}
}
