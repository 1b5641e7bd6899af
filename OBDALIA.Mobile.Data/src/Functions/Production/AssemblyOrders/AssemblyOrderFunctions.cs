/*
 * Wraps the assembly order operations of a remote service in synchronous methods that each return
 * a result object. Each public method hands Client.CallServiceMethod three lambdas: one builds the
 * request from the parameters, one invokes the matching operation on an IAssemblyOrders channel,
 * and one copies response fields into a nested result type declared at the end of the class. Most
 * mappings pass service data through unchanged. The exceptions are the conversion into
 * AssemblyOrderModel, which the single-order fetch and the search share, and the work step records
 * call, which works out the next empty position and the last position locally. The class declares
 * no fields of its own, so its methods need no particular call order among themselves.
 */
using OBDALIA.Mobile.ConnectionModels.Models.Areas.Production.AssemblyOrders;
using OBDALIA.Mobile.Data.Connections.LCWebService;
using OBDALIA.Mobile.ViewModels.Models.Production.AssemblyOrder;
using OBDALIA.Mobile.Settings;
using OBDALIA.Mobile.Auxiliary.UserAuthorization;

namespace OBDALIA.Mobile.Data.Functions.Production.AssemblyOrders
{
    /// <summary>
    /// Groups the assembly order calls of the service; each public method stands alone and returns
    /// a result object whose extra properties are set in that method's mapping lambda.
    /// </summary>
    public class AssemblyOrderFunctions : FunctionsBase
    {
        /// <summary>
        /// Only forwards the database settings and connection state to the base class; no fields
        /// are set here.
        /// </summary>
        public AssemblyOrderFunctions(DatabaseSettings databaseSettings,
                                  ConnectionState connectionState)
            : base(databaseSettings, connectionState) { }

        /// <summary>
        /// Fetches one order and converts it with ConvertAssemblyOrderModel, so the result has the
        /// same model shape as each search hit, including the zeroed counters when additional
        /// information is missing. The optional position index is sent as given, and leaving it out
        /// sends a null AssemblyOrderProductionPositionInx.
        /// </summary>
        public GetAssemblyOrderResult GetAssemblyOrder(long assemblyOrderInx,
                                                       long? assemblyOrderProductionPositionInx = null)
        {
            // The factory builds the request, the second lambda calls the channel operation, and
            // the third copies response data into the result; every public method in this class
            // follows this three-step shape.
            return Client.CallServiceMethod<GetAssemblyOrderRequest,
                                                    GetAssemblyOrderResponse,
                                                    IAssemblyOrders,
                                                    GetAssemblyOrderResult>(() => new GetAssemblyOrderRequest()
                                                    {
                                                        AssemblyOrderInx = assemblyOrderInx,
                                                        AssemblyOrderProductionPositionInx = assemblyOrderProductionPositionInx
                                                    },
                                                    (request, channel) => channel.GetAssemblyOrder(request),
                                                    (response, r) => r.AssemblyOrder = ConvertAssemblyOrderModel(response.AssemblyOrder));
        }

        /// <summary>
        /// Returns the order's positions without conversion: the response's AssemblyOrderPositions
        /// array is assigned to ProductionLines, so the caller gets the same array reference.
        /// </summary>
        public GetAssemblyOrderProductionLinesResult GetAssemblyOrderProductionLines(long assemblyOrderInx)
        {
            return Client.CallServiceMethod<GetAssemblyOrderProductionLinesRequest,
                                                     GetAssemblyOrderProductionLinesResponse,
                                                     IAssemblyOrders,
                                                     GetAssemblyOrderProductionLinesResult>(() => new GetAssemblyOrderProductionLinesRequest()
                                                     {
                                                         AssemblyOrderInx = assemblyOrderInx
                                                     },
                                                    (request, channel) => channel.GetAssemblyOrderProductionLines(request),
                                                    (response, res) => res.ProductionLines = response.AssemblyOrderPositions);
        }

        /// <summary>
        /// Looks up a single position by its position index rather than by an order index, and
        /// passes the service's Item through unchanged.
        /// </summary>
        public GetWorkStepItemResult GetWorkStepItem(long assemblyOrderPositionInx)
        {
            return Client.CallServiceMethod<GetWorkStepItemRequest,
                                                                GetWorkStepItemResponse,
                                                                IAssemblyOrders,
                                                                GetWorkStepItemResult>(() => new GetWorkStepItemRequest()
                                                                {
                                                                    AssemblyOrderPositionInx = assemblyOrderPositionInx
                                                                },
                                                                (request, channel) => channel.GetWorkStepItem(request),
                                                                (response, res) => res.Item = response.Item);
        }

        /// <summary>
        /// Sends a free query string to the service and returns the resulting rows and column names
        /// as two separate arrays.
        /// </summary>
        public GetGenericDataListResult GetGenericDataList(string query)
        {
            // Unlike the other methods, the request is built once before the call, so the factory
            // lambda returns this same instance each time it is invoked.
            var request = new GetGenericDataListRequest()
            {
                Query = query
            };

            return Client.CallServiceMethod<GetGenericDataListRequest,
                                                         GetGenericDataListResponse,
                                                         IAssemblyOrders,
                                                         GetGenericDataListResult>(() => request,
                                                                                   (listRequest, channel) => channel.GetGenericDataList(listRequest),
                                                                                   (response, res) =>
                                                                                   {
                                                                                       // Both arrays are passed through as returned, with
                                                                                       // no reshaping between rows and columns.
                                                                                       res.Rows = response.Rows;
                                                                                       res.Columns = response.Columns;
                                                                                   });
        }

        /// <summary>
        /// Loads the items of a work step, optionally including consumption items. The
        /// productionInx argument is sent as ProductionLineInx, and leaving it out sends null
        /// there.
        /// </summary>
        public GetCurrentWorkStepItemsResults GetCurrentWorkStepItems(long workStepInx, bool wantConsumptionItems = false, long? productionInx = null)
        {
            return Client.CallServiceMethod<GetCurrentWorkStepItemsRequest,
                                                    GetCurrentWorkStepItemsResponse,
                                                    IAssemblyOrders,
                                                    GetCurrentWorkStepItemsResults>(() => new GetCurrentWorkStepItemsRequest()
                                                    {
                                                        WorkStepInx = workStepInx,
                                                        WantConsumptionItems = wantConsumptionItems,
                                                        ProductionLineInx = productionInx
                                                    },
                                                    (request, channel) => channel.GetCurrentWorkStepItems(request),
                                                    (response, r) =>
                                                    {
                                                        // Besides the items, the response carries an order
                                                        // index and a position index. They are copied
                                                        // alongside so callers can pass them on to
                                                        // position-based calls such as the stock posting
                                                        // methods.
                                                        r.Items = response.Items;
                                                        r.AssemblyOrderInx = response.AssemblyOrderInx;
                                                        r.AssemblyOrderPositionInx = response.AssemblyOrderPositionInx;
                                                    });
        }

        /// <summary>
        /// Loads the records of a work step together with the Seriennummer field, then works out
        /// two values that the service does not supply: the first empty position and the highest
        /// position. nextEmptyPositionOnly is only forwarded to the service; the local scan runs
        /// over whatever records come back in either case.
        /// </summary>
        public GetCurrentWorkStepRecordsResults GetCurrentWorkStepRecords(long workStepInx, bool nextEmptyPositionOnly)
        {
            return Client.CallServiceMethod<GetCurrentWorkStepRecordsRequest,
                                                    GetCurrentWorkStepRecordsResponse,
                                                    IAssemblyOrders,
                                                    GetCurrentWorkStepRecordsResults>(() => new GetCurrentWorkStepRecordsRequest()
                                                    {
                                                        WorkStepInx = workStepInx,
                                                        NextEmptyPositionOnly = nextEmptyPositionOnly
                                                    },
                                                    (request, channel) => channel.GetCurrentWorkStepRecords(request),
                                                    (response, r) =>
                                                    {
                                                        // Both values start as null, so an empty record list
                                                        // yields null for each rather than 0.
                                                        long? nextEmpty = null;
                                                        long? lastPosition = null;
                                                        foreach (var record in response.Records)
                                                        {
                                                            // A record counts as empty when Wert is null. Among
                                                            // the empty records, the comparison keeps the one
                                                            // with the lowest Position. Example: positions 1
                                                            // (value set), 2 (null), 4 (null) give
                                                            // NextEmptyPosition 2. If every record has a value,
                                                            // it stays null.
                                                            if (record.Wert is null && (nextEmpty is null || record.Position < nextEmpty))
                                                            {
                                                                nextEmpty = record.Position;
                                                            }

                                                            // Tracks the highest Position seen across all
                                                            // records, filled or not. Because the seed is 0, the
                                                            // result is at least 0 once any record exists.
                                                            // Example: positions 3, 1 and 5 step through
                                                            // max(0,3)=3, max(3,1)=3 and max(3,5)=5, so
                                                            // LastPosition is 5.
                                                            lastPosition = Math.Max(lastPosition ?? 0, record.Position);
                                                        }

                                                        // The records list is handed on unchanged and in the
                                                        // service's order; the scan above neither sorts nor
                                                        // filters it.
                                                        r.Records = response.Records;
                                                        r.Seriennummer = response.Seriennummer;
                                                        // Assigned after the loop, so both derived values
                                                        // reflect the full record list.
                                                        r.NextEmptyPosition = nextEmpty;
                                                        r.LastPosition = lastPosition;
                                                        r.AssemblyOrderInx = response.AssemblyOrderInx;
                                                        r.AssemblyOrderPositionInx = response.AssemblyOrderPositionInx;
                                                    });
        }

        /// <summary>
        /// Writes one record value, addressed by the record's own index sent as Inx, and reports
        /// the outcome through ResultValue, which comes from the response's IsSuccessful flag.
        /// </summary>
        public GenericFunctionResult<bool> UpdateAssemblyOrderPositionRecordValue(long id, string value)
        {
            return Client.CallServiceMethod<UpdateAssemblyOrderPositionRecordValueRequest,
                                                        UpdateAssemblyOrderPositionRecordValueResponse,
                                                        IAssemblyOrders,
                                                        GenericFunctionResult<bool>>(() => new UpdateAssemblyOrderPositionRecordValueRequest()
                                                        {
                                                            Inx = id,
                                                            Value = value
                                                        },
                                                        (request, channel) => channel.UpdateAssemblyOrderPositionRecordValue(request),
                                                        (response, r) => r.ResultValue = response.IsSuccessful);
        }

        /// <summary>
        /// Assigns a lot number and quantity to the item of a position and asks the service to post
        /// the stock in the same call; IsDone is the only response field kept. The serial variant
        /// below has the same shape and differs only in sending SerialNumber instead of LotNumber.
        /// </summary>
        public AssignLotToWorkStepItemResult AssignLotToWorkStepItemAndDoStockPosting(long assemblyOrderPositionInx,
                                                                                      string itemNumber,
                                                                                      string lotNumber,
                                                                                      decimal quantity)
        {
            return Client.CallServiceMethod<AssignLotToWorkStepItemAndDoStockPostingRequest,
                                                    AssignLotToWorkStepItemAndDoStockPostingResponse,
                                                    IAssemblyOrders,
                                                    AssignLotToWorkStepItemResult>(() => new AssignLotToWorkStepItemAndDoStockPostingRequest()
                                                    {
                                                        AssemblyOrderPositionInx = assemblyOrderPositionInx,
                                                        ItemNumber = itemNumber,
                                                        LotNumber = lotNumber,
                                                        Quantity = quantity
                                                    },
                                                    (request, channel) => channel.AssignLotToWorkStepItemAndDoStockPosting(request),
                                                    (response, r) => r.IsDone = response.IsDone);
        }

        /// <summary>
        /// Same request shape as the lot variant, with the serial number in place of the lot
        /// number; the quantity is still sent as given.
        /// </summary>
        public AssignSerialToWorkStepItemResult AssignSerialToWorkStepItemAndDoStockPosting(long assemblyOrderPositionInx,
                                                                                            string itemNumber,
                                                                                            string serialNumber,
                                                                                            decimal quantity)
        {
            return Client.CallServiceMethod<AssignSerialToWorkStepItemAndDoStockPostingRequest,
                                                    AssignSerialToWorkStepItemAndDoStockPostingResponse,
                                                    IAssemblyOrders,
                                                    AssignSerialToWorkStepItemResult>(() => new AssignSerialToWorkStepItemAndDoStockPostingRequest()
                                                    {
                                                        AssemblyOrderPositionInx = assemblyOrderPositionInx,
                                                        ItemNumber = itemNumber,
                                                        SerialNumber = serialNumber,
                                                        Quantity = quantity
                                                    },
                                                    (request, channel) => channel.AssignSerialToWorkStepItemAndDoStockPosting(request),
                                                    (response, r) => r.IsDone = response.IsDone);
        }

        /// <summary>
        /// Asks the service to cancel the stock posting of a position and copies back two flags.
        /// The result holds HasBeenUnassigned as a nullable bool, so callers must handle null
        /// there, while PostingCanceled is a plain bool.
        /// </summary>
        public CancelStockPostingResult CancelStockPosting(long assemblyOrderPositionInx)
        {
            return Client.CallServiceMethod<CancelStockPostingRequest,
                                                    CancelStockPostingResponse,
                                                    IAssemblyOrders,
                                                    CancelStockPostingResult>(() => new CancelStockPostingRequest()
                                                    {
                                                        AssemblyOrderPositionInx = assemblyOrderPositionInx
                                                    },
                                                    (request, channel) => channel.CancelStockPosting(request),
                                                    (response, r) =>
                                                    {
                                                        r.PostingCanceled = response.PostingCanceled;
                                                        r.HasBeenUnassigned = response.HasBeenUnassigned;
                                                    });
        }

        /// <summary>
        /// Searches orders by any mix of filters. Every filter defaults to null and is put into the
        /// request as given. maxItems becomes MaxReturnItems with a default of Int32.MaxValue,
        /// serialNumber is sent as ProductionSerialNumber, and serialAndLotInterchangeable is
        /// forwarded as a flag.
        /// </summary>
        public SearchAssemblyOrdersResult SearchAssemblyOrders(long? assemblyOrderInx = null,
                                                               string? assemblyOrderNumber = null,
                                                               string? productionItemNumber = null,
                                                               string? consumptionItemNumber = null,
                                                               string? productionLotNumber = null,
                                                               bool? isFinished = null,
                                                               long? productionAssortmentNumber = null,
                                                               long? productionCostCenter = null,
                                                               long? productionEmployeeNumber = null,
                                                               long? productionGroupNumber = null,
                                                               long? productionMainGroupNumber = null,
                                                               long? productionRowNumber = null,
                                                               int maxItems = Int32.MaxValue,
                                                               string? serialNumber = null,
                                                               bool serialAndLotInterchangeable = false)
        {
            return Client.CallServiceMethod<SearchAssemblyOrdersRequest,
                                                    SearchAssemblyOrdersResponse,
                                                    IAssemblyOrders,
                                                    SearchAssemblyOrdersResult>(() => new SearchAssemblyOrdersRequest()
                                                    {
                                                        AssemblyOrderNumber = assemblyOrderNumber,
                                                        ConsumptionItemNumber = consumptionItemNumber,
                                                        ProductionItemNumber = productionItemNumber,
                                                        AssemblyOrderInx = assemblyOrderInx,
                                                        IsFinished = isFinished,
                                                        ProductionLotNumber = productionLotNumber,
                                                        ProductionAssortmentNumber = productionAssortmentNumber,
                                                        ProductionCostCenter = productionCostCenter,
                                                        ProductionEmployeeNumber = productionEmployeeNumber,
                                                        ProductionGroupNumber = productionGroupNumber,
                                                        ProductionMainGroupNumber = productionMainGroupNumber,
                                                        ProductionRowNumber = productionRowNumber,
                                                        ProductionSerialNumber = serialNumber,
                                                        SerialAndLotInterchangeable = serialAndLotInterchangeable,
                                                        MaxReturnItems = maxItems
                                                    },
                                                    (request, channel) => channel.SearchAssemblyOrders(request),
                                                    (response, r) =>
                                                    {
                                                        // A fresh list is created before the response is
                                                        // read, so AssemblyOrders is not null even when the
                                                        // service sends no list.
                                                        r.AssemblyOrders = new();

                                                        if (response.AssemblyOrders != null)
                                                        {
                                                            // Each found order goes through
                                                            // ConvertAssemblyOrderModel, and the hits keep the
                                                            // order in which the service returned them.
                                                            response.AssemblyOrders.ForEach(x => r.AssemblyOrders.Add(ConvertAssemblyOrderModel(x)));
                                                        }

                                                        // Prefers the service's own count, which need not
                                                        // equal the number of returned orders, and falls
                                                        // back to the list size only when that count is
                                                        // null. Example: 20 orders with TotalItems 150 give
                                                        // 150, and 20 orders with a null count give 20.
                                                        r.TotalItems = response.TotalItems ?? r.AssemblyOrders.Count;
                                                    });
        }

        /// <summary>
        /// Copies each field of a service hit into the model one by one, then lays the optional
        /// work step information on top. A field added to FoundAssemblyOrder reaches callers only
        /// once it is also listed here.
        /// </summary>
        private static AssemblyOrderModel ConvertAssemblyOrderModel(FoundAssemblyOrder assemblyOrder)
        {
            var model = new AssemblyOrderModel()
            {
                Aposinx = assemblyOrder.Aposinx,
                AssemblyOrderNumber = assemblyOrder.AssemblyOrderNumber,
                ParentAssemblyOrderNumber = assemblyOrder.ParentAssemblyOrderNumber,
                Date = assemblyOrder.Date,
                Description1 = assemblyOrder.Description1,
                Description2 = assemblyOrder.Description2,
                Description3 = assemblyOrder.Description3,
                InfoText = assemblyOrder.InfoText,
                Inx = assemblyOrder.Inx,
                IsFinished = assemblyOrder.IsFinished,
                IsLotMandatory = assemblyOrder.IsLotMandatory,
                IsSerialMandatory = assemblyOrder.IsSerialMandatory,
                ItemInx = assemblyOrder.ItemInx,
                ItemNumber = assemblyOrder.ItemNumber,
                OrgUnit = assemblyOrder.OrgUnit,
                PriceUnit = assemblyOrder.PriceUnit,
                ProducedQuantity = assemblyOrder.ProducedQuantity,
                ProjectNumber = assemblyOrder.ProjectNumber,
                PurchasePrice = assemblyOrder.PurchasePrice,
                QuantityUnit = assemblyOrder.QuantityUnit,
                SearchKey = assemblyOrder.SearchKey,
                SetupLocation = assemblyOrder.SetupLocation,
                SupplierNumber = assemblyOrder.SupplierNumber,
                TotalQuantity = assemblyOrder.TotalQuantity,
                BeginDate = assemblyOrder.BeginDate
            };

            // Runs after the initializer because it sets further properties on the finished model,
            // including the counters that get default values when the additional information is
            // absent.
            ApplyAdditionalInformation(model, assemblyOrder.AdditionalAssemblyOrderInformation);

            return model;
        }

        /// <summary>
        /// Applies the current work step details and the progress counters. When the information is
        /// null, the work step properties keep the model's defaults, but IsRunning, ItemsData and
        /// RecordsData are set in both cases.
        /// </summary>
        private static void ApplyAdditionalInformation(AssemblyOrderModel order,
                                                       AdditionalAssemblyOrderInformation? additionalInformation)
        {
            // Only the work step detail properties depend on the information being present; none
            // of them get substitute values when it is missing.
            if (additionalInformation is not null)
            {
                order.WorkStepCount = additionalInformation.WorkStepCount;
                order.NextWorkStepInx = additionalInformation.NextWorkStepInx;
                order.CurrentWorkStepInx = additionalInformation.CurrentWorkStepInx;
                order.CurrentWorkStepUser = additionalInformation.CurrentWorkStepUser;
                order.CurrentWorkStepUserInx = additionalInformation.CurrentWorkStepUserInx;
                order.CurrentWorkStepUserId = additionalInformation.CurrentWorkStepUserId;
                order.CurrentWorkStepDescription = additionalInformation.CurrentWorkStepDescription;
                order.CurrentWorkStepLongtext = additionalInformation.CurrentWorkStepLongtext;
                order.CurrentWorkStepCostCenterNumber = additionalInformation.CurrentWorkStepCostCenterNumber;
                order.CurrentWorkStepPeriodBegin = additionalInformation.CurrentWorkStepPeriodBegin;
                order.CurrentWorkStepPeriodEnd = additionalInformation.CurrentWorkStepPeriodEnd;
                order.CurrentWorkStepDurationPrevious = additionalInformation.CurrentWorkStepDurationPrevious;
                order.PositionsWithSerialOrLot = additionalInformation.PositionsWithSerialOrLot;
            }

            // Set outside the null check, so a missing information object reads as not running.
            order.IsRunning = additionalInformation?.IsRunning ?? false;
            // A new RecordData is built on each conversion, and a count that cannot be read falls
            // back to 0. Example: 3 items done of 7 gives Done 3 and Total 7, while missing
            // information gives Done 0 and Total 0, so ItemsData is never null after conversion.
            order.ItemsData = new RecordData
            {
                Done = additionalInformation?.CurrentWorkStepItemsDone ?? 0,
                Total = additionalInformation?.CurrentWorkStepItemsTotal ?? 0
            };

            // Same pattern for the record counters, kept apart from the item counters so each has
            // its own done and total values.
            order.RecordsData = new RecordData
            {
                Done = additionalInformation?.CurrentWorkStepRecordsDone ?? 0,
                Total = additionalInformation?.CurrentWorkStepRecordsTotal ?? 0

            };
        }

        /// <summary>
        /// Starts a cost center time recording for an order, a cost center and an employee. The
        /// start time is read from DateTime.Now when the request factory runs, so it is the local
        /// clock of the machine running this code.
        /// </summary>
        public TimeRecordingResult StartTimeRecording(long assemblyOrderInx, long productionCostCenter, long productionEmployeeNumber)
        {
            return Client.CallServiceMethod<StartCostCenterTimeRecordingRequest,
                                                    StartCostCenterTimeRecordingResponse,
                                                    IAssemblyOrders,
                                                    TimeRecordingResult>(
                                   () => new StartCostCenterTimeRecordingRequest()
                                   {
                                       CostCenterTimeRecording = new CostCenterTimeRecordingData()
                                       {
                                           AssemblyOrderIndex = assemblyOrderInx,
                                           CostCenterNumber = productionCostCenter,
                                           EmployeeNumber = productionEmployeeNumber,
                                           FromDateTime = DateTime.Now
                                       }
                                   },
                                   (request, channel) => channel.StartCostCenterTimeRecording(request),
                                   (response, r) => r.TimeRecording = response.CostCenterTimeRecording);
        }

        /// <summary>
        /// Sends the same three identifiers as the start call together with the current local time,
        /// and returns the recording data that the service replies with.
        /// </summary>
        public TimeRecordingResult StopTimeRecording(long assemblyOrderInx, long productionCostCenter, long productionEmployeeNumber)
        {
            return Client.CallServiceMethod<StopCostCenterTimeRecordingRequest,
                                                    StopCostCenterTimeRecordingResponse,
                                                    IAssemblyOrders,
                                                    TimeRecordingResult>(
                                   () => new StopCostCenterTimeRecordingRequest()
                                   {
                                       CostCenterTimeRecording = new CostCenterTimeRecordingData()
                                       {
                                           AssemblyOrderIndex = assemblyOrderInx,
                                           CostCenterNumber = productionCostCenter,
                                           EmployeeNumber = productionEmployeeNumber,
                                           FromDateTime = DateTime.Now
                                       }
                                   },
                                   (request, channel) => channel.StopCostCenterTimeRecording(request),
                                   (response, r) => r.TimeRecording = response.CostCenterTimeRecording);
        }

        /// <summary>
        /// Returns the position of the order's current work step, as the service reports it.
        /// </summary>
        public GetCurrentWorkStepPositionResult GetCurrentWorkStepPosition(long assemblyOrderInx)
        {
            return Client.CallServiceMethod<GetCurrentWorkStepPositionRequest,
                                                    GetCurrentWorkStepPositionResponse,
                                                    IAssemblyOrders,
                                                    GetCurrentWorkStepPositionResult>(() => new GetCurrentWorkStepPositionRequest()
                                                    {
                                                        AssemblyOrderInx = assemblyOrderInx
                                                    },
                                                                                      (request, channel) => channel.GetCurrentWorkStepPosition(request),
                                                    (response, r) => r.WorkStepPosition = response.WorkStepPosition);
        }

        /// <summary>
        /// Sends the previous position index along with the order index and returns the position
        /// the service answers with.
        /// </summary>
        public GetNextWorkStepPositionResult GetNextWorkStepPosition(long assemblyOrderInx, long previousAssemblyOrderPositionInx)
        {
            return Client.CallServiceMethod<GetNextWorkStepPositionRequest,
                                                    GetNextWorkStepPositionResponse,
                                                    IAssemblyOrders,
                                                    GetNextWorkStepPositionResult>(() => new GetNextWorkStepPositionRequest()
                                                    {
                                                        AssemblyOrderInx = assemblyOrderInx,
                                                        PreviousAssemblyOrderPositionInx = previousAssemblyOrderPositionInx
                                                    },
                                                   (request, channel) => channel.GetNextWorkStepPosition(request),
                                                   (response, r) => r.WorkStepPosition = response.WorkStepPosition);
        }

        /// <summary>
        /// Marks the work step of one position as completed and returns only the service's
        /// WorkStepCompleted flag.
        /// </summary>
        public CompleteWorkStepResult CompleteWorkStep(long assemblyOrderPositionInx)
        {
            return Client.CallServiceMethod<CompleteWorkStepRequest,
                                    CompleteWorkStepResponse,
                                    IAssemblyOrders,
                                    CompleteWorkStepResult>(() => new CompleteWorkStepRequest()
                                    {
                                        AssemblyOrderPositionInx = assemblyOrderPositionInx
                                    },
                                   (request, channel) => channel.CompleteWorkStep(request),
                                   (response, r) => r.WorkStepCompleted = response.WorkStepCompleted);
        }

        /// <summary>
        /// Completes an order, but the order is addressed by a position index rather than an order
        /// index; only OrderCompleted is copied back.
        /// </summary>
        public CompleteOrderResult CompleteOrder(long assemblyOrderPositionInx)
        {
            return Client.CallServiceMethod<CompleteOrderRequest,
                                                    CompleteOrderResponse,
                                                    IAssemblyOrders,
                                                    CompleteOrderResult>(() => new CompleteOrderRequest()
                                                    {
                                                        AssemblyOrderPositionInx = assemblyOrderPositionInx
                                                    },
                                                                                      (request, channel) => channel.CompleteOrder(request),
                                                                                      (response, r) => r.OrderCompleted = response.OrderCompleted);
        }

        /// <summary>
        /// The declared return type is FunctionResult, yet the object built is a
        /// GenericFunctionResult&lt;bool&gt; whose ResultValue holds CommentSaved, so callers must
        /// cast to read whether the comment was stored.
        /// </summary>
        public FunctionResult SetAssemblyOrderPositionComment(long assemblyOrderPositionInx, string text)
        {
            return Client.CallServiceMethod<SetAssemblyOrderPositionCommentRequest,
                                                    SetAssemblyOrderPositionCommentResponse,
                                                    IAssemblyOrders,
                                                    GenericFunctionResult<bool>>(() => new SetAssemblyOrderPositionCommentRequest()
                                                    {
                                                        AssemblyOrderPositionInx = assemblyOrderPositionInx,
                                                        Text = text
                                                    },
                                   (request, channel) => channel.SetAssemblyOrderPositionComment(request),
                                   (response, r) => r.ResultValue = response.CommentSaved);
        }

        /// <summary>
        /// Looks up which orders have missing parts for an item number and returns only their order
        /// numbers, as strings.
        /// </summary>
        public GetMissingPartsAssemblyOrdersResult GetMissingPartsAssemblyOrders(string itemNumber)
        {
            return Client.CallServiceMethod<GetMissingPartsAssemblyOrdersRequest,
                                                    GetMissingPartsAssemblyOrdersResponse,
                                                    IAssemblyOrders,
                                                    GetMissingPartsAssemblyOrdersResult>(() => new GetMissingPartsAssemblyOrdersRequest()
                                                    {
                                                        ItemNumber = itemNumber
                                                    },
                                   (request, channel) => channel.GetMissingPartsAssemblyOrders(request),
                                   (response, r) => r.AssemblyOrderNumbersWithMissingParts = response.AssemblyOrderNumbersWithMissingParts);
        }

        #region FunctionResults
        /// <summary>
        /// Holds the converted order and stays null unless the mapping lambda runs.
        /// </summary>
        public class GetAssemblyOrderResult : FunctionResult
        {
            public AssemblyOrderModel? AssemblyOrder { get; set; }
        }

        public class GetAssemblyOrderProductionLinesResult : FunctionResult
        {
            public AssemblyOrderPosition[]? ProductionLines { get; set; }
        }

        public class GetWorkStepItemResult : FunctionResult
        {
            public AssemblyOrderPosition? Item { get; set; }
        }

        /// <summary>
        /// Holds the raw rows from the generic query and, separately, the column names returned
        /// with them.
        /// </summary>
        public class GetGenericDataListResult : FunctionResult
        {
            public GenericDataRow[]? Rows { get; set; }
            public string[]? Columns { get; set; }
        }

        /// <summary>
        /// Holds the work step items together with the order and position indexes returned with
        /// them; both indexes are value types and read 0 if the mapping never assigns them.
        /// </summary>
        public class GetCurrentWorkStepItemsResults : FunctionResult
        {
            public List<WorkStepItem>? Items { get; set; }
            public long AssemblyOrderInx { get; set; }
            public long AssemblyOrderPositionInx { get; set; }
        }

        /// <summary>
        /// Holds the records of one work step as sent, plus two positions that
        /// GetCurrentWorkStepRecords works out locally from them.
        /// </summary>
        public class GetCurrentWorkStepRecordsResults : FunctionResult
        {
            /// <summary>
            /// Copied unchanged from the response field of the same name.
            /// </summary>
            public string? Seriennummer { get; set; }
            public List<WorkStepRecord>? Records { get; set; }
            /// <summary>
            /// Derived locally from the records, not sent by the service. This is the lowest
            /// Position whose Wert is null, or null when there is none.
            /// </summary>
            public long? NextEmptyPosition { get; set; }
            /// <summary>
            /// Highest Position among the returned records, worked out locally like
            /// NextEmptyPosition; it is null when no records come back.
            /// </summary>
            public long? LastPosition { get; set; }
            public long AssemblyOrderInx { get; set; }
            public long AssemblyOrderPositionInx { get; set; }
        }

        public class AssignLotToWorkStepItemResult : FunctionResult
        {
            public bool IsDone { get; set; }
        }

        /// <summary>
        /// The lot and serial assignment results are separate types with the same single IsDone
        /// flag.
        /// </summary>
        public class AssignSerialToWorkStepItemResult : FunctionResult
        {
            public bool IsDone { get; set; }
        }

        /// <summary>
        /// Outcome of cancelling a posting: HasBeenUnassigned is nullable while PostingCanceled is
        /// not.
        /// </summary>
        public class CancelStockPostingResult : FunctionResult
        {
            public bool? HasBeenUnassigned { get; set; }
            public bool PostingCanceled { get; set; }
        }

        /// <summary>
        /// Holds the converted search hits plus the overall count; TotalItems may differ from
        /// AssemblyOrders.Count because it prefers the service's count.
        /// </summary>
        public class SearchAssemblyOrdersResult : FunctionResult
        {
            /// <summary>
            /// Declared as non-nullable but assigned only in the search mapping, where it receives
            /// a new list before any hits are added.
            /// </summary>
            public List<AssemblyOrderModel?> AssemblyOrders { get; set; }
            public int TotalItems { get; set; }
        }

        /// <summary>
        /// Shared by the start and stop calls; holds the recording data that the service replied
        /// with.
        /// </summary>
        public class TimeRecordingResult : FunctionResult
        {
            public CostCenterTimeRecordingData? TimeRecording { get; set; }
        }

        public class GetCurrentWorkStepPositionResult : FunctionResult
        {
            public AssemblyOrderPosition? WorkStepPosition { get; set; }
        }

        /// <summary>
        /// Same shape as the current position result; filled by the next-position lookup.
        /// </summary>
        public class GetNextWorkStepPositionResult : FunctionResult
        {
            public AssemblyOrderPosition? WorkStepPosition { get; set; }
        }

        public class CompleteWorkStepResult : FunctionResult
        {
            public bool WorkStepCompleted { get; set; }
        }

        public class CompleteOrderResult : FunctionResult
        {
            public bool OrderCompleted { get; set; }
        }

        /// <summary>
        /// Carries order numbers only, not full order models.
        /// </summary>
        public class GetMissingPartsAssemblyOrdersResult : FunctionResult
        {
            public List<string>? AssemblyOrderNumbersWithMissingParts { get; set; }
        }
        #endregion
    }
}
