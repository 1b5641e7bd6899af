/*
 * Exposes the consignment operations of a remote service as typed methods, each built the same
 * way: it hands Client.CallServiceMethod one lambda that builds the request from its arguments,
 * one that calls the matching operation on the IConsignment channel, and one that copies chosen
 * response fields into a result object. The class holds no state of its own beyond what it passes
 * to FunctionsBase, so its methods can be called in whatever order the caller's picking and
 * delivery workflow needs. The nested classes carry values back to callers, and one of them
 * carries options into note creation. CreateNotesFromDeliveryProposal is the one method that
 * overrides caller-supplied settings: it forces single notes and deletion of the proposal.
 */
using System;
using System.Collections.Generic;
using OBDALIA.Mobile.Auxiliary.UserAuthorization;
using OBDALIA.Mobile.Data.Connections.LCWebService;
using OBDALIA.Mobile.Settings;
using OBDALIA.Mobile.ConnectionModels.Models.Areas.OrderProcessing.Consignment;

namespace OBDALIA.Mobile.Data.Functions.OrderProcessing
{
    public class ConsignmentFunctions : FunctionsBase
    {
        /// <summary>
        /// Passes both arguments straight to FunctionsBase; nothing else is set up here, so every
        /// call relies on the base for its Client.
        /// </summary>
        public ConsignmentFunctions(DatabaseSettings databaseSettings, ConnectionState connectionState) : base(databaseSettings, connectionState)
        {
        }

        /// <summary>
        /// Gets the next delivery proposal.
        /// </summary>
        /// <param name="profileNumber">The profile number.</param>
        /// <param name="employeeNumber">The employee number.</param>
        /// <returns>GetNextDeliveryProposalResult.</returns>
        public GetNextDeliveryProposalResult GetNextDeliveryProposal(long profileNumber, long? employeeNumber)
        {
            // The four type arguments are request, response, channel contract and result, in that
            // order. The first lambda builds the request, the second sends it over the channel,
            // and the third fills r, the result instance, from the response. The other methods in
            // this class follow the same shape.
            return Client.CallServiceMethod<GetNextDeliveryProposalRequest, GetNextDeliveryProposalResponse, IConsignment, GetNextDeliveryProposalResult>(
                () =>
                {
                    // employeeNumber is nullable and goes to the service unchanged; no default is
                    // substituted for a missing employee.
                    return new GetNextDeliveryProposalRequest()
                    {
                        ProfileNumber = profileNumber,
                        EmployeeNumber = employeeNumber
                    };
                },
                (request, channel) =>
                {
                    return channel.GetNextDeliveryProposal(request);
                },
                (response, r) =>
                {
                    // The result declares DeliveryProposalNumber as long?, so callers must handle
                    // a null number instead of assuming a proposal came back.
                    r.DeliveryProposalNumber = response.DeliveryProposalNumber;
                    r.IsOrderSpecific = response.IsOrderSpecific;
                    r.Items = response.Items;
                });
        }

        /// <summary>
        /// Gets the delivery proposal.
        /// </summary>
        /// <param name="deliveryProposalNumber">The delivery proposal number.</param>
        /// <returns>GetDeliveryProposalResult.</returns>
        public GetDeliveryProposalResult GetDeliveryProposal(long deliveryProposalNumber)
        {
            // Looks up one proposal by its number alone. Unlike GetNextDeliveryProposal, it takes
            // no profile or employee.
            return Client.CallServiceMethod<GetDeliveryProposalRequest, GetDeliveryProposalResponse, IConsignment, GetDeliveryProposalResult>(
                () =>
                {
                    return new GetDeliveryProposalRequest()
                    {
                        DeliveryProposalNumber = deliveryProposalNumber,
                    };
                },
                (request, channel) =>
                {
                    return channel.GetDeliveryProposal(request);
                },
                (response, r) =>
                {
                    // Six response fields are copied. StockTransferNoteNumber and
                    // ConsignmentStockNumber are nullable in the result, so callers must check
                    // them before use.
                    r.ConsignmentStockLocationName = response.ConsignmentStockLocationName;
                    r.ConsignmentStockNumber = response.ConsignmentStockNumber;
                    r.IsOrderSpecific = response.IsOrderSpecific;
                    r.Items = response.Items;
                    r.PackingEmptiesItems = response.PackingEmptiesItems;
                    r.StockTransferNoteNumber = response.StockTransferNoteNumber;
                });
        }
        /// <summary>
        /// Gets the open delivery proposal item quantity.
        /// </summary>
        /// <param name="deliveryProposalNumber">The delivery proposal number.</param>
        /// <param name="itemNumber">The item number.</param>
        /// <returns>GetOpenDeliveryProposalItemQuantityResult.</returns>
        public GetOpenDeliveryProposalItemQuantityResult GetOpenDeliveryProposalItemQuantity(long deliveryProposalNumber, string itemNumber)
        {
            // Asks the service how much of one item is still open on a proposal.
            return Client.CallServiceMethod<GetOpenDeliveryProposalItemQuantityRequest, GetOpenDeliveryProposalItemQuantityResponse, IConsignment, GetOpenDeliveryProposalItemQuantityResult>(
                () =>
                {
                    return new GetOpenDeliveryProposalItemQuantityRequest()
                    {
                        DeliveryProposalNumber = deliveryProposalNumber,
                        ItemNumber = itemNumber
                    };
                },
                (request, channel) =>
                {
                    return channel.GetOpenDeliveryProposalItemQuantity(request);
                },
                (response, r) =>
                {
                    // OpenQuantity is Decimal?, so a null value has to be treated separately from
                    // an open quantity of zero.
                    r.OpenQuantity = response.OpenQuantity;
                });
        }

        /// <summary>
        /// Adds the delivery proposal picked item.
        /// </summary>
        /// <param name="deliveryProposalNumber">The delivery proposal number.</param>
        /// <param name="itemNumber">The item number.</param>
        /// <param name="quantity">The quantity.</param>
        /// <param name="quantityUnit">The quantity unit.</param>
        /// <param name="withdrawalStockNumber">The withdrawal stock number.</param>
        /// <param name="withdrawalStockLocationName">The withdrawal stock location.</param>
        /// <param name="serialLotQuantities">The serial lot quantities.</param>
        /// <param name="parentPackingEmptiesInx">The parent packing emptys inx.</param>
        /// <param name="autoAssignLotFifo">if set to <c>true</c> [automatic assign lot fifo].</param>
        /// <returns>AddDeliveryProposalPickedItemResult.</returns>
        public AddDeliveryProposalPickedItemResult AddDeliveryProposalPickedItem
            (long deliveryProposalNumber, string itemNumber, decimal quantity, string quantityUnit, long withdrawalStockNumber, string withdrawalStockLocationName, List<ConnectionModels.Models.Areas.MasterData.Items.SerialLotQuantity> serialLotQuantities, long? parentPackingEmptiesInx, bool autoAssignLotFifo)
        {
            // Records one picked item against a proposal. All nine arguments map one-to-one onto
            // request members, and serialLotQuantities and parentPackingEmptiesInx are passed on
            // as given, including when they are null.
            return Client.CallServiceMethod<AddDeliveryProposalPickedItemRequest, AddDeliveryProposalPickedItemResponse, IConsignment, AddDeliveryProposalPickedItemResult>(
                () =>
                {
                    return new AddDeliveryProposalPickedItemRequest
                    {
                        DeliveryProposalNumber = deliveryProposalNumber,
                        ItemNumber = itemNumber,
                        WithdrawalStockNumber = withdrawalStockNumber,
                        WithdrawalStockLocationName = withdrawalStockLocationName,
                        Quantity = quantity,
                        QuantityUnit = quantityUnit,
                        SerialLotQuantities = serialLotQuantities,
                        ParentPackingEmptiesInx = parentPackingEmptiesInx,
                        AutoAssignLotFifo = autoAssignLotFifo,
                    };
                },
                (request, channel) =>
                {
                    return channel.AddDeliveryProposalPickedItem(request);
                },
                (response, r) =>
                {
                    // Only the stock transfer note number is read back from the response. A caller
                    // that needs the updated item list has to call GetDeliveryProposal again.
                    r.StockTransferNoteNumber = response.StockTransferNoteNumber;
                });
        }

        /// <summary>
        /// Creates the notes from delivery proposal.
        /// </summary>
        /// <param name="deliveryProposalNumber">The delivery proposal number.</param>
        /// <param name="parameters">The parameters.</param>
        /// <returns>CreateNotesFromDeliveryProposalResult.</returns>
        public CreateNotesFromDeliveryProposalResult CreateNotesFromDeliveryProposal(long deliveryProposalNumber, CreateNotesFromDeliveryProposalParameters parameters = null)
        {
            // With no parameters object, a fresh one is used, so every nullable option is null and
            // every bool flag is false before the override below.
            if (parameters == null)
            {
                parameters = new CreateNotesFromDeliveryProposalParameters();
            }
            // This writes into the caller's own object when one was passed, so that instance still
            // has CreateSingleNotes set to true after the call returns.
            parameters.CreateSingleNotes = true;

            return Client.CallServiceMethod<CreateNotesFromDeliveryProposalRequest, CreateNotesFromDeliveryProposalResponse, IConsignment, CreateNotesFromDeliveryProposalResult>(
                () =>
                {
                    // The request starts as a conversion of parameters. The assignments that
                    // follow run after it, so the proposal number and both flags always replace
                    // whatever the conversion produced for those members.
                    CreateNotesFromDeliveryProposalRequest request = Auxiliary.Converter.Converter.ConvertDTOGeneric<CreateNotesFromDeliveryProposalRequest>(parameters);
                    request.DeliveryProposalNumber = deliveryProposalNumber;
                    // Deletion of the delivery proposal is requested on every call; no parameter
                    // lets a caller keep the proposal.
                    request.DeleteDeliveryProposal = true;
                    // Set again on the request itself, so single notes are requested even if the
                    // conversion does not carry that member across.
                    request.CreateSingleNotes = true;
                    return request;
                },
                (request, channel) =>
                {
                    return channel.CreateNotesFromDeliveryProposal(request);
                },
                (response, r) =>
                {
                    r.NoteNumber = response.NoteNumber;
                    r.IsConsignmentNote = response.IsConsignmentNote;
                    r.IsNotePrinted = response.IsNotePrinted;
                    // Each of the three error messages arrives as an object with a Text member.
                    // The ?. operator turns a missing message into a null string instead of
                    // throwing, so a null string in the result means no message came back.
                    r.PrintDeliveryNoteErrorMessage = response.PrintDeliveryNoteErrorMessage?.Text;
                    r.NotePrinterName = response.NotePrinterName;
                    r.InvoiceNumber = response.InvoiceNumber;
                    r.CreateInvoiceErrorMessage = response.CreateInvoiceErrorMessage?.Text;
                    r.IsInvoicePrinted = response.IsInvoicePrinted;
                    r.InvoicePrinterName = response.InvoicePrinterName;
                    r.PrintInvoiceErrorMessage = response.PrintInvoiceErrorMessage?.Text;
                });
        }

        /// <summary>
        /// Adds the empties to packing list.
        /// </summary>
        /// <param name="deliveryProposalNumber">The delivery proposal number.</param>
        /// <param name="itemNumber">The item number.</param>
        /// <returns>AddEmptiesToPackingListResult.</returns>
        public AddEmptiesToPackingListResult AddEmptiesToPackingList(long deliveryProposalNumber, string itemNumber)
        {
            // Adds empties for one item to the packing list of a delivery proposal.
            return Client.CallServiceMethod<AddEmptiesToPackingListRequest, AddEmptiesToPackingListResponse, IConsignment, AddEmptiesToPackingListResult>(
                () =>
                {
                    // The packing-list request is shared across document types, so DocumentType
                    // marks DocumentNumber as a delivery proposal number. The single itemNumber is
                    // wrapped in a one-element Items list.
                    return new AddEmptiesToPackingListRequest()
                    {
                        DocumentType = ConnectionModels.Models.Areas.OrderProcessing.Shipment.PackingListEmptiesDocumentType.DeliveryProposal,
                        DocumentNumber = deliveryProposalNumber,
                        Items = new List<ConnectionModels.Models.Areas.OrderProcessing.Shipment.PackingEmptiesInsertItem>
                        {
                            new ConnectionModels.Models.Areas.OrderProcessing.Shipment.PackingEmptiesInsertItem() { ItemNumber = itemNumber }
                        }
                    };
                },
                (request, channel) =>
                {
                    return channel.AddEmptiesToPackingList(request);
                },
                (response, r) =>
                {
                    // AddedItems holds whatever the service reports as inserted, which can be more
                    // than the one item sent or none at all.
                    r.AddedItems = response.AddedItems;
                });
        }

        /// <summary>
        /// Gets the order information.
        /// </summary>
        /// <param name="deliveryProposalNumber">The delivery proposal number.</param>
        /// <param name="itemNumber">The item number.</param>
        /// <param name="stockNumber">The stock number.</param>
        /// <returns>GetOrderInfoResult.</returns>
        public GetOrderInfoResult GetOrderInfo(long deliveryProposalNumber, string itemNumber, long stockNumber)
        {
            // Fetches the orders behind one item of a proposal for a given stock.
            return Client.CallServiceMethod<GetOrderInfoRequest, GetOrderInfoResponse, IConsignment, GetOrderInfoResult>(
                () =>
                {
                    return new GetOrderInfoRequest
                    {
                        DeliveryProposalNumber = deliveryProposalNumber,
                        ItemNumber = itemNumber,
                        StockNumber = stockNumber
                    };
                },
                (request, channel) =>
                {
                    return channel.GetOrderInfo(request);
                },
                (response, r) =>
                {
                    r.Orders = response.Orders;
                });
        }

        /// <summary>
        /// Gets the consignment information BY SQL.
        /// </summary>
        /// <param name="deliveryProposalNumber">The delivery proposal number.</param>
        /// <param name="itemNumber">The item number.</param>
        /// <param name="consignmentInfoStatement">The consignment information statement.</param>
        /// <param name="stockTransferNoteNumber">The stock transfer note number.</param>
        /// <returns>GetConsignmentInfoBySqlResult.</returns>
        public GetConsignmentInfoBySqlResult GetConsignmentInfoBySql(string consignmentInfoStatement, long deliveryProposalNumber, string itemNumber, long? stockTransferNoteNumber)
        {
            // consignmentInfoStatement is forwarded to the service unchanged, together with the
            // proposal, item and optional stock transfer note that it is evaluated against.
            return Client.CallServiceMethod<GetConsignmentInfoBySqlRequest, GetConsignmentInfoBySqlResponse, IConsignment, GetConsignmentInfoBySqlResult>(
                () =>
                {
                    return new GetConsignmentInfoBySqlRequest
                    {
                        ConsignmentInfoStatement = consignmentInfoStatement,
                        DeliveryProposalNumber = deliveryProposalNumber,
                        ItemNumber = itemNumber,
                        StockTransferNoteNumber = stockTransferNoteNumber
                    };
                },
                (request, channel) =>
                {
                    return channel.GetConsignmentInfoBySql(request);
                },
                (response, r) =>
                {
                    // Only the text the service produced is returned; no other part of the
                    // response is copied.
                    r.InfoText = response.InfoText;
                });
        }

        /// <summary>
        /// Return type of GetNextDeliveryProposal. Like every result class here it derives from
        /// FunctionResult, which is where ErrorMessage comes from, as OrderFunctions reads it.
        /// </summary>
        public class GetNextDeliveryProposalResult : FunctionResult
        {
            public long? DeliveryProposalNumber { get; set; }
            public bool IsOrderSpecific { get; set; }
            public List<DeliveryProposalItem> Items { get; set; }
        }

        /// <summary>
        /// Return type of GetDeliveryProposal; PackingEmptiesItems lists the empties already
        /// attached to the proposal.
        /// </summary>
        public class GetDeliveryProposalResult : FunctionResult
        {
            public long? StockTransferNoteNumber { get; set; }
            public long? ConsignmentStockNumber { get; set; }
            public string ConsignmentStockLocationName { get; set; }
            public bool IsOrderSpecific { get; set; }
            public List<DeliveryProposalItem> Items { get; set; }
            public List<ConnectionModels.Models.Areas.OrderProcessing.Shipment.PackingEmptiesItem> PackingEmptiesItems { get; set; }
        }

        public class GetOpenDeliveryProposalItemQuantityResult:FunctionResult
        {
            public Decimal? OpenQuantity { get; set; }
        }

        public class AddDeliveryProposalPickedItemResult : FunctionResult
        {
            public long? StockTransferNoteNumber { get; set; }
        }

        /// <summary>
        /// Options for CreateNotesFromDeliveryProposal. A null nullable member leaves that choice
        /// out of the request, and the bool flags default to false. CreateSingleNotes is forced to
        /// true by that method whatever the caller sets.
        /// </summary>
        public class CreateNotesFromDeliveryProposalParameters
        {
            public bool? CreateInvoice { get; set; } = null;
            public bool? SkipCreateInvoiceForBatchCustomers { get; set; } = null;
            public bool ForceConsignmentNote { get; set; } = false;
            public bool? PrintDeliveryNote { get; set; } = null;
            public string ConsignmentNoteLayout { get; set; } = null;
            public string DeliveryNoteLayout { get; set; } = null;
            public int? DeliveryNoteCopies { get; set; } = null;
            public string DeliveryNotePrinter { get; set; } = null;
            public bool? PrintInvoice { get; set; } = null;
            public string InvoiceLayout { get; set; } = null;
            public string InvoicePrinter { get; set; } = null;
            public int? InvoiceCopies { get; set; } = null;
            public bool ForceCreateNotes { get; set; } = false;
            public bool OverrideStockLocsFromShippingBox { get; set; } = false;
            public bool CreateSingleNotes { get; set; } = false;
        }

        /// <summary>
        /// Reports note creation and invoicing separately. For example, a note can be created and
        /// printed while InvoiceNumber stays null and CreateInvoiceErrorMessage holds the reason.
        /// </summary>
        public class CreateNotesFromDeliveryProposalResult : FunctionResult
        {
            public long? NoteNumber { get; set; }
            public bool IsConsignmentNote { get; set; }
            public bool IsNotePrinted { get; set; }
            public string NotePrinterName { get; set; }
            public string PrintDeliveryNoteErrorMessage { get; set; }
            public long? InvoiceNumber { get; set; }
            public string InvoicePrinterName { get; set; }
            public bool IsInvoicePrinted { get; set; }
            public string CreateInvoiceErrorMessage { get; set; }
            public string PrintInvoiceErrorMessage { get; set; }
        }

        public class AddEmptiesToPackingListResult : FunctionResult
        {
            /// <summary>
            /// Filled from the service's list of empties it actually inserted.
            /// </summary>
            public List<ConnectionModels.Models.Areas.OrderProcessing.Shipment.PackingEmptiesItem> AddedItems { get; set; }
        }

        public class GetOrderInfoResult : FunctionResult
        {
            public List<OrderInfo> Orders { get; set; }
        }

        public class GetConsignmentInfoBySqlResult : FunctionResult
        {
            /// <summary>
            /// Holds the text returned for GetConsignmentInfoBySql.
            /// </summary>
            public String InfoText { get; set; }
        }
    }
}
