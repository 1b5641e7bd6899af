/*
 * Reads goods-received data from the IGoodsReceived service and creates purchase delivery notes
 * from purchase orders. Every method passes Client.CallServiceMethod a request factory, a channel
 * call and a mapping lambda. Each mapping here checks the response for null before copying. A null
 * response therefore leaves the result's data properties at their defaults: null for references
 * and nullable numbers, false for IsLocked.
 */
using System;
using OBDALIA.Mobile.Auxiliary.UserAuthorization;
using OBDALIA.Mobile.ConnectionModels.Models.Areas.StockManagement.GoodsReceived;
using OBDALIA.Mobile.ConnectionModels.Models.Areas.StockManagement.GoodsReceived.DTO;
using OBDALIA.Mobile.Data.Connections.LCWebService;
using OBDALIA.Mobile.Settings;

namespace OBDALIA.Mobile.Data.Functions.StockManagement
{
    public class GoodsReceivedFunctions : FunctionsBase
    {
        public GoodsReceivedFunctions(DatabaseSettings databaseSettings, ConnectionState connectionState) : base(databaseSettings, connectionState) { }

        /// <summary>
        /// Fetches one delivery note by its number. GoodsReceivedNoteData remains null when the
        /// response is null.
        /// </summary>
        public GetGoodsReceivedNoteResult GetGoodsReceivedNoteData(long purchaseDeliveryNoteNumber)
            => Client.CallServiceMethod(
                    () => new GetGoodsReceivedNoteRequest() { PurchaseDeliveryNoteNumber = purchaseDeliveryNoteNumber },
                    (GetGoodsReceivedNoteRequest request, IGoodsReceived channel) => { return channel.GetGoodsReceivedNote(request); },
                    (GetGoodsReceivedNoteResponse response, GetGoodsReceivedNoteResult r) => { if (response != null) { r.GoodsReceivedNoteData = response.GoodsReceivedNote; } }
                );

        /// <summary>
        /// Fetches purchase order data together with its lock flag. Both are copied only from a
        /// non-null response, so a null response reads as IsLocked false with no order data.
        /// </summary>
        public GetGoodsReceivedNPurchaseOrderDataResult GetGoodsReceivedPurchaseOrder(long purchaseOrderNumber)
            => Client.CallServiceMethod(
                    () => new GetGoodsReceivedPurchaseOrderRequest() { PurchaseOrderNumber = purchaseOrderNumber },
                    (GetGoodsReceivedPurchaseOrderRequest request, IGoodsReceived channel) => { return channel.GetGoodsReceivedPurchaseOrder(request); },
                    (GetGoodsReceivedPurchaseOrderResponse response, GetGoodsReceivedNPurchaseOrderDataResult r) => { if (response != null) { r.IsLocked = response.IsLocked; r.GoodsReceivedPurchaseOrderData = response.PurchaseOrderData; } }
                );

        /// <summary>
        /// Creates a delivery note for a purchase order, passing the supplier's own note number and
        /// an optional delivery date that may be null. The result receives the order number, the
        /// supplier number and name, and the new note number, all taken from the response.
        /// </summary>
        public CreatePurchaseDeliveryNoteFromPurchaseOrderResult CreatePurchaseDeliveryNoteFromPurchaseOrder(long purchaseOrderNumber, string supplierDeliveryNoteNumber, DateTime? supplierDeliveryNoteDate)
            => Client.CallServiceMethod(
                    () => new CreatePurchaseDeliveryNoteFromPurchaseOrderRequest() { PurchaseOrderNumber = purchaseOrderNumber, SupplierDeliveryNoteDate = supplierDeliveryNoteDate, SupplierDeliveryNoteNumber = supplierDeliveryNoteNumber },
                    (CreatePurchaseDeliveryNoteFromPurchaseOrderRequest request, IGoodsReceived channel) => { return channel.CreatePurchaseDeliveryNoteFromPurchaseOrder(request); },
                    (CreatePurchaseDeliveryNoteFromPurchaseOrderResponse response, CreatePurchaseDeliveryNoteFromPurchaseOrderResult r) => { if (response != null) { r.PurchaseOrderNumber = response.PurchaseOrderNumber; r.SupplierNumber = response.SupplierNumber; r.SupplierName = response.SupplierName; r.PurchaseDeliveryNoteNumber = response.PurchaseDeliveryNoteNumber; } }
                );



        public class GetGoodsReceivedNoteResult : FunctionResult
        {
            public GoodsReceivedNote GoodsReceivedNoteData { get; set; }
        }

        /// <summary>
        /// IsLocked is a plain bool, so a result built from a null response cannot be told apart
        /// from an unlocked order by this flag alone.
        /// </summary>
        public class GetGoodsReceivedNPurchaseOrderDataResult: FunctionResult
        {
            public bool IsLocked { get; set; }
            public GoodsReceivedPurchaseOrderData GoodsReceivedPurchaseOrderData { get; set; }
        }

        /// <summary>
        /// The numbers are nullable, so a value missing from the response stays null instead of
        /// turning into 0.
        /// </summary>
        public class CreatePurchaseDeliveryNoteFromPurchaseOrderResult: FunctionResult
        {
            public long? PurchaseOrderNumber { get; set; }
            public long? SupplierNumber { get; set; }
            public string SupplierName { get; set; }
            public long? PurchaseDeliveryNoteNumber { get; set; }
        }
   }
}
