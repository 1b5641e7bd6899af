/*
 * Wraps the purchase order operations of a remote service in synchronous methods that each return
 * a typed result object. Every method hands Client.CallServiceMethod three lambdas: one builds the
 * request from the method's arguments, one calls the matching operation on an IPurchaseOrders
 * channel, and one copies response fields into the result. The generic arguments name, in order,
 * the request type, the response type, the channel interface and the result type. The result
 * classes nested at the end derive from FunctionResult and hold only the fields their copying
 * lambda sets.
 */
using OBDALIA.Mobile.Auxiliary.UserAuthorization;
using OBDALIA.Mobile.Settings;
using OBDALIA.Mobile.ConnectionModels.Models.Areas.OrderProcessing.PurchaseOrders;
using GetPurchaseOrdersResponse = OBDALIA.Mobile.ConnectionModels.Models.Areas.OrderProcessing.PurchaseOrders.GetPurchaseOrdersResponse;
using GetIsPurchaseOrderNumberValidRequest = OBDALIA.Mobile.ConnectionModels.Models.Areas.OrderProcessing.PurchaseOrders.GetIsPurchaseOrderNumberValidRequest;
using GetIsPurchaseOrderNumberValidResponse = OBDALIA.Mobile.ConnectionModels.Models.Areas.OrderProcessing.PurchaseOrders.GetIsPurchaseOrderNumberValidResponse;
using GetIsPurchaseOrderLockedRequest = OBDALIA.Mobile.ConnectionModels.Models.Areas.OrderProcessing.PurchaseOrders.GetIsPurchaseOrderLockedRequest;
using GetIsPurchaseOrderLockedResponse = OBDALIA.Mobile.ConnectionModels.Models.Areas.OrderProcessing.PurchaseOrders.GetIsPurchaseOrderLockedResponse;
using CreatePurchaseDeliveryNoteFromPurchaseOrderRequest = OBDALIA.Mobile.ConnectionModels.Models.Areas.OrderProcessing.PurchaseOrders.CreatePurchaseDeliveryNoteFromPurchaseOrderRequest;
using CreatePurchaseDeliveryNoteFromPurchaseOrderResponse = OBDALIA.Mobile.ConnectionModels.Models.Areas.OrderProcessing.PurchaseOrders.CreatePurchaseDeliveryNoteFromPurchaseOrderResponse;
using GetPurchaseDeliveryNotePositionsFromPurchaseOrderRequest = OBDALIA.Mobile.ConnectionModels.Models.Areas.OrderProcessing.PurchaseOrders.GetPurchaseDeliveryNotePositionsFromPurchaseOrderRequest;
using GetPurchaseDeliveryNotePositionsFromPurchaseOrderResponse = OBDALIA.Mobile.ConnectionModels.Models.Areas.OrderProcessing.PurchaseOrders.GetPurchaseDeliveryNotePositionsFromPurchaseOrderResponse;
using FinishPurchaseOrdersRequest = OBDALIA.Mobile.ConnectionModels.Models.Areas.OrderProcessing.PurchaseOrders.FinishPurchaseOrdersRequest;
using FinishPurchaseOrdersResponse = OBDALIA.Mobile.ConnectionModels.Models.Areas.OrderProcessing.PurchaseOrders.FinishPurchaseOrdersResponse;
using PurchaseOrder = OBDALIA.Mobile.ConnectionModels.Models.Areas.OrderProcessing.PurchaseOrders.PurchaseOrder;
using PurchaseDeliveryNotePositionData = OBDALIA.Mobile.ConnectionModels.Models.Areas.OrderProcessing.PurchaseOrders.PurchaseDeliveryNotePositionData;
using GetPurchaseOrdersRequest = OBDALIA.Mobile.ConnectionModels.Models.Areas.OrderProcessing.PurchaseOrders.GetPurchaseOrdersRequest;

namespace OBDALIA.Mobile.Data.Functions.OrderProcessing;

/// <summary>
/// No method keeps anything between calls; each one builds a new request from its own arguments and
/// uses the Client inherited from FunctionsBase, so the methods can be called in any order.
/// </summary>
public class PurchaseOrderFunctions : FunctionsBase
{
    /// <summary>
    /// The database settings and connection state go straight to FunctionsBase; this class adds no
    /// setup of its own.
    /// </summary>
    public PurchaseOrderFunctions(DatabaseSettings databaseSettings, ConnectionState connectionState) : base(databaseSettings, connectionState)
    {
        
    }


    /// <param name="supplierNumber">Used for filtering purchase order orders by suppliers</param>
    public GetPurchaseOrdersResult GetPurchaseOrders(string? itemNumber, long? supplierNumber, long? stockNumber)
    {
        // Each service call follows the same three steps: build the request, send it over the
        // channel, then copy response fields into the result.
        return Client.CallServiceMethod<GetPurchaseOrdersRequest, GetPurchaseOrdersResponse, IPurchaseOrders, GetPurchaseOrdersResult>
        (
            () =>
            {
                // Null filters are sent as null; this method fills in no defaults.
                var request = new GetPurchaseOrdersRequest
                {
                    ItemNumber = itemNumber,
                    SupplierNumber = supplierNumber,
                    StockNumber = stockNumber,
                };

                // All three filters go into one request, so a caller can combine them, for example
                // an item number together with a supplier number.
                return request;
            },
            (request, channel) =>
            {
                // The channel is already typed as IPurchaseOrders by the third generic argument,
                // so this lambda only picks which service operation to call.
                return channel.GetPurchaseOrders(request);
            },
            (response, r) =>
            {
                // A null response leaves PurchaseOrders null, so callers should treat null as "no
                // data" rather than as an empty order list.
                if (response is not null)
                {
                    r.PurchaseOrders = response.PurchaseOrders;
                }
            }
        );
    }

    /// <summary>
    /// The number is sent unchanged, and zero or negative values are not rejected here, so the
    /// service alone decides whether such a number exists.
    /// </summary>
    public GetIsPurchaseOrderNumberValidResult GetIsPurchaseOrderNumberValid(long purchaseOrderNumber)
    {
        return Client.CallServiceMethod<GetIsPurchaseOrderNumberValidRequest, GetIsPurchaseOrderNumberValidResponse, IPurchaseOrders, GetIsPurchaseOrderNumberValidResult>
        (
            () =>
            {
                var request = new GetIsPurchaseOrderNumberValidRequest
                {
                    PurchaseOrderNumber = purchaseOrderNumber
                };

                return request;
            },
            (request, channel) =>
            {
                // The service answers with PurchaseOrderNumberExists, which the next lambda maps
                // onto the result's IsValid property.
                return channel.GetIsPurchaseOrderNumberValid(request);
            },
            (response, r) =>
            {
                // If the response is null, IsValid keeps its default of false, the same as a
                // number that does not exist.
                if (response is not null)
                {
                    // IsValid only says whether the number exists. Lock state is checked by a
                    // separate call, GetIsPurchaseOrderLocked.
                    r.IsValid = response.PurchaseOrderNumberExists;
                }
            }
        );
    }

    /// <summary>
    /// Only the order number is sent; the lock check itself is done by the service operation called
    /// below.
    /// </summary>
    public GetIsPurchaseOrderLockedResult GetIsPurchaseOrderLocked(long purchaseOrderNumber)
    {
        return Client.CallServiceMethod<GetIsPurchaseOrderLockedRequest, GetIsPurchaseOrderLockedResponse, IPurchaseOrders, GetIsPurchaseOrderLockedResult>
        (
            () =>
            {
                var request = new GetIsPurchaseOrderLockedRequest
                {
                    PurchaseOrderNumber = purchaseOrderNumber
                };

                return request;
            },
            (request, channel) =>
            {
                return channel.GetIsPurchaseOrderLocked(request);
            },
            (response, r) =>
            {
            }
        );
    }

    /// <summary>
    /// Asks the service to create a purchase delivery note for one order, passing along the
    /// supplier's own note date and number when the caller has them.
    /// </summary>
    public CreatePurchaseDeliveryNoteFromPurchaseOrderResult CreatePurchaseDeliveryNoteFromPurchaseOrder(long purchaseOrderNumber, DateTime? supplierDeliveryNoteDate, string? supplierDeliveryNoteNumber)
    {
        return Client.CallServiceMethod<CreatePurchaseDeliveryNoteFromPurchaseOrderRequest, CreatePurchaseDeliveryNoteFromPurchaseOrderResponse, IPurchaseOrders, CreatePurchaseDeliveryNoteFromPurchaseOrderResult>
        (
            () =>
            {
                // The supplier delivery note date and number are optional and are sent as null
                // when not given.
                var request = new CreatePurchaseDeliveryNoteFromPurchaseOrderRequest
                {
                    PurchaseOrderNumber = purchaseOrderNumber,
                    SupplierDeliveryNoteDate = supplierDeliveryNoteDate,
                    SupplierDeliveryNoteNumber = supplierDeliveryNoteNumber
                };

                return request;
            },
            (request, channel) =>
            {
                // The service operation creates the note; this lambda only forwards the request
                // built above.
                return channel.CreatePurchaseDeliveryNoteFromPurchaseOrder(request);
            },
            (response, r) =>
            {
                // With a null response, all four result properties stay null, so check
                // PurchaseDeliveryNoteNumber before using the note.
                if (response is not null)
                {
                    // The order number is taken from the response rather than from the method
                    // argument, so the result shows the number the service reports.
                    r.PurchaseOrderNumber = response.PurchaseOrderNumber;
                    r.SupplierName = response.SupplierName;
                    // Supplier name and number come back from the service, so the caller does not
                    // need a separate lookup to show who the note belongs to.
                    r.SupplierNumber = response.SupplierNumber;
                    r.PurchaseDeliveryNoteNumber = response.PurchaseDeliveryNoteNumber;
                }
            }
        );
    }
    
    /// <summary>
    /// Reads, for one purchase order, the position data the service returns for a purchase delivery
    /// note; no note is created by this call.
    /// </summary>
    public GetPurchaseDeliveryNotePositionsFromPurchaseOrderResult GetPurchaseDeliveryNotePositionsFromPurchaseOrder(long purchaseOrderNumber)
    {
        return Client.CallServiceMethod<GetPurchaseDeliveryNotePositionsFromPurchaseOrderRequest, GetPurchaseDeliveryNotePositionsFromPurchaseOrderResponse, IPurchaseOrders, GetPurchaseDeliveryNotePositionsFromPurchaseOrderResult>
        (
            () =>
            {
                var request = new GetPurchaseDeliveryNotePositionsFromPurchaseOrderRequest
                {
                    PurchaseOrderNumber = purchaseOrderNumber,
                };

                return request;
            },
            (request, channel) =>
            {
                return channel.GetPurchaseDeliveryNotePositionsFromPurchaseOrder(request);
            },
            (response, r) =>
            {
                // With a null response, PurchaseDeliveryNotePositionData stays null, so callers
                // must check it before reading positions.
                if (response is not null)
                {
                    r.PurchaseDeliveryNotePositionData = response.PurchaseDeliveryNotePositionData;
                }
            }
        );
    }
    
    /// <summary>
    /// Sends several order numbers in a single request, so a batch of orders is handled by one
    /// service call instead of one call per order.
    /// </summary>
    public FinishPurchaseOrdersResult FinishPurchaseOrders(List<long> purchaseOrderNumbers)
    {
        return Client.CallServiceMethod<FinishPurchaseOrdersRequest, FinishPurchaseOrdersResponse, IPurchaseOrders, FinishPurchaseOrdersResult>
        (
            () =>
            {
                // The list goes into the request as given; empty or duplicate numbers are not
                // filtered here.
                var request = new FinishPurchaseOrdersRequest
                {
                    PurchaseOrderNumbers = purchaseOrderNumbers
                };

                return request;
            },
            (request, channel) =>
            {
                // The same list object the caller passed in is the one carried by the request sent
                // here.
                return channel.FinishPurchaseOrders(request);
            },
            (response, r) =>
            {
            }
        );
    }
    
    /// <summary>
    /// Each result type extends FunctionResult with the fields its success callback fills.
    /// </summary>
    public class GetPurchaseOrdersResult : FunctionResult
    {
        /// <summary>
        /// Null when the response was null; a non-null list comes straight from the response's
        /// PurchaseOrders property.
        /// </summary>
        public List<PurchaseOrder>? PurchaseOrders { get; set; }
    }
    
    public class GetIsPurchaseOrderNumberValidResult : FunctionResult
    {
        /// <summary>
        /// True only when the service reported that the purchase order number exists.
        /// </summary>
        public bool IsValid { get; set; }
    }

    public class GetIsPurchaseOrderLockedResult : FunctionResult
    {
    }

    /// <summary>
    /// All properties are nullable and stay null unless a non-null response arrives.
    /// </summary>
    public class CreatePurchaseDeliveryNoteFromPurchaseOrderResult : FunctionResult
    {
        /// <summary>
        /// Copied from the response, not from the number the caller passed to
        /// CreatePurchaseDeliveryNoteFromPurchaseOrder.
        /// </summary>
        public long? PurchaseOrderNumber { get; set; }
        public long? SupplierNumber { get; set; }
        public string? SupplierName { get; set; }
        /// <summary>
        /// The number of the delivery note the service created; null means no note number came
        /// back.
        /// </summary>
        public long? PurchaseDeliveryNoteNumber { get; set; }
    }

    public class GetPurchaseDeliveryNotePositionsFromPurchaseOrderResult : FunctionResult
    {
        /// <summary>
        /// Null unless a non-null response supplied the position data.
        /// </summary>
        public PurchaseDeliveryNotePositionData? PurchaseDeliveryNotePositionData { get; set; }
    }

    public class FinishPurchaseOrdersResult : FunctionResult
    {
    }
}
