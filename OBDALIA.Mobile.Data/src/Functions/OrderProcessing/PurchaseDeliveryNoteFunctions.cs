/*
 * Wraps the purchase delivery note operations of a remote service: checking whether a note number
 * is valid or locked, adding new items, adding or updating items, and finishing a note. Each
 * method passes three lambdas to Client.CallServiceMethod: one builds the request from the
 * arguments, one calls the matching operation on the IPurchaseDeliveryNotes channel, and one
 * copies response fields into a nested result type derived from FunctionResult. The class holds no
 * state of its own beyond what it hands to FunctionsBase, and it does not enforce any order
 * between the calls.
 */
using System.Collections.Generic;
using OBDALIA.Mobile.Auxiliary.UserAuthorization;
using OBDALIA.Mobile.ConnectionModels.Models.Areas.OrderProcessing.PurchaseDeliveryNotes;
using OBDALIA.Mobile.ConnectionModels.Models.Areas.OrderProcessing.PurchaseDeliveryNotes.DTO;
using OBDALIA.Mobile.Data.Connections.LCWebService;
using OBDALIA.Mobile.Settings;

namespace OBDALIA.Mobile.Data.Functions.OrderProcessing;

public class PurchaseDeliveryNoteFunctions : FunctionsBase
{
    /// <summary>
    /// Passes both settings objects straight to the base class, which provides the Client used by
    /// every method here.
    /// </summary>
    public PurchaseDeliveryNoteFunctions(DatabaseSettings databaseSettings, ConnectionState connectionState) : base(
        databaseSettings, connectionState)
    {
    }

    public class GetIsPurchaseDeliveryNoteNumberValidResult : FunctionResult
    {
        public bool IsValid { get; set; }
    }

    public GetIsPurchaseDeliveryNoteNumberValidResult GetIsPurchaseDeliveryNoteNumberValid(
        long purchaseDeliveryNoteNumber)
    {
        return Client
            .CallServiceMethod
            <GetIsPurchaseDeliveryNoteNumberValidRequest, GetIsPurchaseDeliveryNoteNumberValidResponse, IPurchaseDeliveryNotes,
                GetIsPurchaseDeliveryNoteNumberValidResult>(
                () => new GetIsPurchaseDeliveryNoteNumberValidRequest {PurchaseDeliveryNoteNumber = purchaseDeliveryNoteNumber},
                (request, channel) => channel.GetIsPurchaseDeliveryNoteNumberValid(request),
                (response, r) =>
                {
                    // The result's IsValid comes from the response's
                    // PurchaseDeliveryNoteNumberExists, so "valid" here means the number exists.
                    // When the response is null, IsValid is not assigned.
                    if (response != null) r.IsValid = response.PurchaseDeliveryNoteNumberExists;
                });
    }

    public class AddOrUpdatePurchaseDeliveryNoteItemResult : FunctionResult
    {
        public bool AddOrUpdateSuccess { get; set; }
    }

    public AddOrUpdatePurchaseDeliveryNoteItemResult AddOrUpdatePurchaseDeliveryNoteItem(
        long purchaseDeliveryNoteNumber,
        List<PurchaseDeliveryNoteItem> itemList)
    {
        return Client
            .CallServiceMethod
            <AddOrUpdatePurchaseDeliveryNoteItemRequest, AddOrUpdatePurchaseDeliveryNoteItemResponse, IPurchaseDeliveryNotes,
                AddOrUpdatePurchaseDeliveryNoteItemResult>(
                () => new AddOrUpdatePurchaseDeliveryNoteItemRequest
                {
                    PurchaseDeliveryNoteNumber = purchaseDeliveryNoteNumber,
                    ItemList = itemList
                },
                (request, channel) => channel.AddOrUpdatePurchaseDeliveryNoteItem(request),
                (response, r) =>
                {
                    // Success needs both a response and a null Messages. Any Messages value, even
                    // an empty collection, leaves AddOrUpdateSuccess unassigned.
                    if (response != null && response.Messages == null) r.AddOrUpdateSuccess = true;
                });
    }

    public class FinishPurchaseDeliveryNoteResult : FunctionResult
    {
        public bool FinishSuccess { get; set; }
    }

    /// <summary>
    /// The optional flag defaults to false and is copied into the request's
    /// WithCreateCrmTasksForDifferentPurchaseOrderQuantity field.
    /// </summary>
    public FinishPurchaseDeliveryNoteResult FinishPurchaseDeliveryNote(long purchaseDeliveryNoteNumber,
        List<PurchaseDeliveryNoteItem> itemList, bool withCreateCrmTasksForDifferenceOrderQuantity = false)
    {
        return Client
            .CallServiceMethod
            <FinishPurchaseDeliveryNoteRequest, FinishPurchaseDeliveryNoteResponse, IPurchaseDeliveryNotes,
                FinishPurchaseDeliveryNoteResult>(
                () => new FinishPurchaseDeliveryNoteRequest
                {
                    PurchaseDeliveryNoteNumber = purchaseDeliveryNoteNumber,
                    WithCreateCrmTasksForDifferentPurchaseOrderQuantity = withCreateCrmTasksForDifferenceOrderQuantity,
                    ItemList = itemList
                },
                (request, channel) => channel.FinishPurchaseDeliveryNote(request),
                (response, r) =>
                {
                    // Uses the same rule as the add-or-update call. A non-null response whose
                    // Messages is null sets FinishSuccess to true, and every other case leaves it
                    // unassigned.
                    if (response != null && response.Messages == null) r.FinishSuccess = true;
                });
    }

    /// <summary>
    /// Declares no members of its own, so callers can read only what FunctionResult carries.
    /// </summary>
    public class GetIsPurchaseDeliveryNoteNumberLockedResult : FunctionResult
    {
    }

    public GetIsPurchaseDeliveryNoteNumberLockedResult GetIsPurchaseDeliveryNoteLocked(long purchaseDeliveryNoteNumber)
    {
        return Client
            .CallServiceMethod
            <GetIsPurchaseDeliveryNoteLockedRequest, GetIsPurchaseDeliveryNoteLockedResponse, IPurchaseDeliveryNotes,
                GetIsPurchaseDeliveryNoteNumberLockedResult>(
                () => new GetIsPurchaseDeliveryNoteLockedRequest {PurchaseDeliveryNoteNumber = purchaseDeliveryNoteNumber},
                (request, channel) => channel.GetIsPurchaseDeliveryNoteLocked(request),
                (response, r) => { });
    }

    public class AddNewPurchaseDeliveryNoteItemResult : FunctionResult
    {
        /// <summary>
        /// Nullable so that a missing value can stay null instead of becoming zero.
        /// </summary>
        public long? LabelTanInx { get; set; }
    }

    public AddNewPurchaseDeliveryNoteItemResult AddNewPurchaseDeliveryNoteItem(long purchaseDeliveryNoteNumber,
        List<PurchaseDeliveryNoteItem> itemList)
    {
        return Client
            .CallServiceMethod
            <AddNewPurchaseDeliveryNoteItemRequest, AddNewPurchaseDeliveryNoteItemResponse, IPurchaseDeliveryNotes,
                AddNewPurchaseDeliveryNoteItemResult>(
                () => new AddNewPurchaseDeliveryNoteItemRequest
                {
                    PurchaseDeliveryNoteNumber = purchaseDeliveryNoteNumber,
                    ItemList = itemList
                },
                (request, channel) => channel.AddNewPurchaseDeliveryNoteItem(request),
                (response, r) =>
                {
                    // Copies LabelTanInx from the response as is, including a null. When the
                    // response itself is null, the result's value is not assigned.
                    if (response != null) r.LabelTanInx = response.LabelTanInx;
                });
    }
}
