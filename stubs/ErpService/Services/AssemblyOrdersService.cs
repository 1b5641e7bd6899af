// Stand-in for the ERP web service: IAssemblyOrders (assembly orders, their work steps, items and records, serial/lot postings, time recording, queries on the orders).
using System.Globalization;
using Microsoft.Data.Sqlite;
using OBDALIA.Mobile.ConnectionModels.Models;
using OBDALIA.Mobile.ConnectionModels.Models.Areas.Production.AssemblyOrders;
using OBDALIA.Mobile.ConnectionModels.Models.Global;

namespace ErpService.Services;

public class AssemblyOrdersService : ServiceBase, IAssemblyOrders
{
    /// <summary>Orders matching every filter that is set, by Inx; TotalItems counts them before MaxReturnItems.</summary>
    public SearchAssemblyOrdersResponse SearchAssemblyOrders(SearchAssemblyOrdersRequest request)
    {
        SearchAssemblyOrdersResponse response = new SearchAssemblyOrdersResponse();
        if (request.ProductionMainGroupNumber != null || request.ProductionAssortmentNumber != null || request.ProductionGroupNumber != null || request.ProductionRowNumber != null)
            return Fail(response, "Item group filters are not supported.");

        IEnumerable<AssemblyOrderRow> orders = Data.AssemblyOrders;
        if (request.AssemblyOrderInx != null)
            orders = orders.Where(o => o.Inx == request.AssemblyOrderInx);
        if (request.AssemblyOrderProductionPositionInx != null)
            orders = orders.Where(o => PositionsOf(o).Any(p => p.Inx == request.AssemblyOrderProductionPositionInx));
        if (!string.IsNullOrEmpty(request.AssemblyOrderNumber))
            orders = orders.Where(o => o.AssemblyOrderNumber == request.AssemblyOrderNumber);
        if (!string.IsNullOrEmpty(request.ProductionItemNumber))
            orders = orders.Where(o => o.ItemNumber == request.ProductionItemNumber);
        if (!string.IsNullOrEmpty(request.ConsumptionItemNumber))
            orders = orders.Where(o => PostingsOf(o, AssemblyOrderPositionType.Material).Any(p => p.ItemNumber == request.ConsumptionItemNumber));
        if (!string.IsNullOrEmpty(request.ProductionSerialNumber))
            orders = orders.Where(o => PostingsOf(o, AssemblyOrderPositionType.Production).Any(p => p.SerialNumber == request.ProductionSerialNumber || (request.SerialAndLotInterchangeable && p.LotNumber == request.ProductionSerialNumber)));
        if (!string.IsNullOrEmpty(request.ProductionLotNumber))
            orders = orders.Where(o => PostingsOf(o, AssemblyOrderPositionType.Production).Any(p => p.LotNumber == request.ProductionLotNumber || (request.SerialAndLotInterchangeable && p.SerialNumber == request.ProductionLotNumber)));
        if (request.IsFinished != null)
            orders = orders.Where(o => o.IsFinished == request.IsFinished);
        if (request.ProductionCostCenter != null)
            orders = orders.Where(o => StepsOf(o).Any(s => !s.IsWorkingProcessFinished && s.ProductionCostCenter == request.ProductionCostCenter));
        if (request.ProductionEmployeeNumber != null)
            orders = orders.Where(o => o.EmployeeNumber == request.ProductionEmployeeNumber);

        List<AssemblyOrderRow> found = orders.OrderBy(o => o.Inx).ToList();
        response.TotalItems = found.Count;
        response.AssemblyOrders = found.Take(request.MaxReturnItems ?? int.MaxValue).Select(ToFound).ToList();
        return response;
    }

    /// <summary>The order by Inx, else by number, else by production position; a position given with the order must be its own.</summary>
    public GetAssemblyOrderResponse GetAssemblyOrder(GetAssemblyOrderRequest request)
    {
        GetAssemblyOrderResponse response = new GetAssemblyOrderResponse();
        AssemblyOrderPositionRow position = request.AssemblyOrderProductionPositionInx == null ? null : Data.AssemblyOrderPositions.FirstOrDefault(p => p.Inx == request.AssemblyOrderProductionPositionInx);
        AssemblyOrderRow order = request.AssemblyOrderInx != null ? Data.AssemblyOrders.FirstOrDefault(o => o.Inx == request.AssemblyOrderInx)
            : !string.IsNullOrEmpty(request.AssemblyOrderNumber) ? Data.AssemblyOrders.FirstOrDefault(o => o.AssemblyOrderNumber == request.AssemblyOrderNumber)
            : position == null ? null : OrderOf(position);
        if (order == null)
            return Fail(response, "Assembly order " + (request.AssemblyOrderInx?.ToString() ?? request.AssemblyOrderNumber ?? request.AssemblyOrderProductionPositionInx?.ToString()) + " not found.");
        if (request.AssemblyOrderProductionPositionInx != null && (position == null || position.AssemblyOrderInx != order.Inx))
            return Fail(response, "Position " + request.AssemblyOrderProductionPositionInx + " is not a position of assembly order " + order.AssemblyOrderNumber + ".");

        response.AssemblyOrder = ToFound(order);
        return response;
    }

    public GetAssemblyOrderProductionLinesResponse GetAssemblyOrderProductionLines(GetAssemblyOrderProductionLinesRequest request)
    {
        GetAssemblyOrderProductionLinesResponse response = new GetAssemblyOrderProductionLinesResponse();
        AssemblyOrderRow order = Data.AssemblyOrders.FirstOrDefault(o => o.Inx == request.AssemblyOrderInx);
        if (order == null)
            return Fail(response, OrderNotFound(request.AssemblyOrderInx));

        response.AssemblyOrderPositions = PositionsOf(order).Select(ToPosition).ToArray();
        return response;
    }

    public GetWorkStepItemResponse GetWorkStepItem(GetWorkStepItemRequest request)
    {
        GetWorkStepItemResponse response = new GetWorkStepItemResponse();
        AssemblyOrderPositionRow position = FindPosition(request.AssemblyOrderPositionInx);
        if (position == null)
            return Fail(response, PositionNotFound(request.AssemblyOrderPositionInx));

        response.Item = ToPosition(position);
        return response;
    }

    /// <summary>The first work step not finished yet; none when all are.</summary>
    public GetCurrentWorkStepPositionResponse GetCurrentWorkStepPosition(GetCurrentWorkStepPositionRequest request)
    {
        GetCurrentWorkStepPositionResponse response = new GetCurrentWorkStepPositionResponse();
        AssemblyOrderRow order = Data.AssemblyOrders.FirstOrDefault(o => o.Inx == request.AssemblyOrderInx);
        if (order == null)
            return Fail(response, OrderNotFound(request.AssemblyOrderInx));

        AssemblyOrderPositionRow current = CurrentStep(order);
        response.WorkStepPosition = current == null ? null : ToPosition(current);
        return response;
    }

    /// <summary>The work step after the given one of the order; none after the last.</summary>
    public GetNextWorkStepPositionResponse GetNextWorkStepPosition(GetNextWorkStepPositionRequest request)
    {
        GetNextWorkStepPositionResponse response = new GetNextWorkStepPositionResponse();
        AssemblyOrderRow order = Data.AssemblyOrders.FirstOrDefault(o => o.Inx == request.AssemblyOrderInx);
        if (order == null)
            return Fail(response, OrderNotFound(request.AssemblyOrderInx));
        List<AssemblyOrderPositionRow> steps = StepsOf(order);
        int index = steps.FindIndex(s => s.Inx == request.PreviousAssemblyOrderPositionInx);
        if (index < 0)
            return Fail(response, "Position " + request.PreviousAssemblyOrderPositionInx + " is not a work step of assembly order " + order.AssemblyOrderNumber + ".");

        response.WorkStepPosition = index + 1 < steps.Count ? ToPosition(steps[index + 1]) : null;
        return response;
    }

    /// <summary>
    /// The items of the work step: its production items, and its consumption items when wanted;
    /// only the given position when ProductionLineInx is set.
    /// </summary>
    public GetCurrentWorkStepItemsResponse GetCurrentWorkStepItems(GetCurrentWorkStepItemsRequest request)
    {
        GetCurrentWorkStepItemsResponse response = new GetCurrentWorkStepItemsResponse();
        AssemblyOrderPositionRow step = FindStep(request.WorkStepInx);
        if (step == null)
            return Fail(response, StepNotFound(request.WorkStepInx));

        List<AssemblyOrderPositionRow> items = ItemsOf(step)
            .Where(p => p.PositionType == AssemblyOrderPositionType.Production || request.WantConsumptionItems)
            .Where(p => request.ProductionLineInx == null || p.Inx == request.ProductionLineInx).ToList();
        response.Items = items.Select((p, i) => new WorkStepItem
        {
            Position = p.PosNumber,
            ItemNumber = p.ItemNumber,
            Quantity = p.Quantity,
            Description = Data.FindItem(p.ItemNumber)?.ItemName,
            SerialNumber = Joined(PostingsOf(p).Select(x => x.SerialNumber)),
            LotNumber = Joined(PostingsOf(p).Select(x => x.LotNumber)),
            PrevPosition = i > 0 ? items[i - 1].PosNumber : null,
            NextPosition = i + 1 < items.Count ? items[i + 1].PosNumber : null,
            AssemblyOrderPosInx = p.Inx,
            AgInx = step.Inx
        }).ToList();
        response.AssemblyOrderInx = step.AssemblyOrderInx;
        response.AssemblyOrderPositionInx = step.Inx;
        return response;
    }

    /// <summary>The records of the work step, or only the first empty one; with the serial number produced by the order.</summary>
    public GetCurrentWorkStepRecordsResponse GetCurrentWorkStepRecords(GetCurrentWorkStepRecordsRequest request)
    {
        GetCurrentWorkStepRecordsResponse response = new GetCurrentWorkStepRecordsResponse();
        AssemblyOrderPositionRow step = FindStep(request.WorkStepInx);
        if (step == null)
            return Fail(response, StepNotFound(request.WorkStepInx));

        List<WorkStepRecordRow> records = RecordsOf(step);
        response.Records = records.Select((r, i) =>
        {
            WorkStepRecord record = Copy<WorkStepRecord>(r);
            record.PrevPosition = i > 0 ? records[i - 1].Position : null;
            record.NextPosition = i + 1 < records.Count ? records[i + 1].Position : null;
            return record;
        }).Where(r => !request.NextEmptyPositionOnly || r.Wert == null).Take(request.NextEmptyPositionOnly ? 1 : int.MaxValue).ToList();
        response.AssemblyOrderInx = step.AssemblyOrderInx;
        response.AssemblyOrderPositionInx = step.Inx;
        response.Seriennummer = PostingsOf(OrderOf(step), AssemblyOrderPositionType.Production).Select(p => p.SerialNumber).FirstOrDefault(s => s != null);
        return response;
    }

    /// <summary>
    /// Sets the record's value (empty clears it). A number record takes a number (comma or point)
    /// and is Ok within Min/Max; a text record is Ok when filled.
    /// </summary>
    public UpdateAssemblyOrderPositionRecordValueResponse UpdateAssemblyOrderPositionRecordValue(UpdateAssemblyOrderPositionRecordValueRequest request)
    {
        UpdateAssemblyOrderPositionRecordValueResponse response = new UpdateAssemblyOrderPositionRecordValueResponse();
        WorkStepRecordRow record = Data.WorkStepRecords.FirstOrDefault(r => r.Inx == request.Inx);
        if (record == null)
            return Fail(response, "Record " + request.Inx + " not found.");
        if (OrderOf(FindPosition(record.WorkStepInx)).IsFinished)
            return Fail(response, "The assembly order of record " + record.Inx + " is finished.");

        string value = string.IsNullOrWhiteSpace(request.Value) ? null : request.Value.Trim();
        bool ok = value != null;
        if (value != null && record.Typ == 1)
        {
            if (!decimal.TryParse(value.Replace(',', '.'), NumberStyles.Number, CultureInfo.InvariantCulture, out decimal number))
                return Fail(response, "Record " + record.Kriterium + " takes a number, not " + value + ".");
            ok = (record.Min == null || number >= record.Min) && (record.Max == null || number <= record.Max);
        }

        record.Wert = value;
        record.Ok = ok;
        response.Success = true;
        return response;
    }

    public AssignSerialToWorkStepItemAndDoStockPostingResponse AssignSerialToWorkStepItemAndDoStockPosting(AssignSerialToWorkStepItemAndDoStockPostingRequest request)
    {
        AssignSerialToWorkStepItemAndDoStockPostingResponse response = new AssignSerialToWorkStepItemAndDoStockPostingResponse();
        string error = CheckAssignment(request.AssemblyOrderPositionInx, request.ItemNumber, request.SerialNumber, request.Quantity ?? 1, true);
        if (error != null)
            return Fail(response, error);
        ProductionPostingRow used = Data.ProductionPostings.FirstOrDefault(p => p.SerialNumber == request.SerialNumber && string.Equals(p.ItemNumber, request.ItemNumber, StringComparison.OrdinalIgnoreCase));
        if (used != null)
            return Fail(response, "Serial number " + request.SerialNumber + " of item " + used.ItemNumber + " is used already (assembly order " + OrderOf(FindPosition(used.PositionInx)).AssemblyOrderNumber + ").");

        Post(request, request.AssemblyOrderPositionInx, request.SerialNumber, null, 1);
        response.IsDone = true;
        return response;
    }

    public AssignLotToWorkStepItemAndDoStockPostingResponse AssignLotToWorkStepItemAndDoStockPosting(AssignLotToWorkStepItemAndDoStockPostingRequest request)
    {
        AssignLotToWorkStepItemAndDoStockPostingResponse response = new AssignLotToWorkStepItemAndDoStockPostingResponse();
        string error = CheckAssignment(request.AssemblyOrderPositionInx, request.ItemNumber, request.LotNumber, request.Quantity, false);
        if (error != null)
            return Fail(response, error);

        Post(request, request.AssemblyOrderPositionInx, null, request.LotNumber, request.Quantity);
        response.IsDone = true;
        return response;
    }

    /// <summary>Reverses the position's postings (only the one of SerialNumber when given) and frees their numbers.</summary>
    public CancelStockPostingResponse CancelStockPosting(CancelStockPostingRequest request)
    {
        CancelStockPostingResponse response = new CancelStockPostingResponse();
        AssemblyOrderPositionRow position = FindPosition(request.AssemblyOrderPositionInx);
        if (position == null)
            return Fail(response, PositionNotFound(request.AssemblyOrderPositionInx));
        if (OrderOf(position).IsFinished)
            return Fail(response, "Assembly order " + OrderOf(position).AssemblyOrderNumber + " is finished.");
        List<ProductionPostingRow> postings = PostingsOf(position).Where(p => string.IsNullOrEmpty(request.SerialNumber) || p.SerialNumber == request.SerialNumber).ToList();
        if (postings.Count == 0)
            return Fail(response, "Position " + position.Inx + " has no stock posting to cancel" + (string.IsNullOrEmpty(request.SerialNumber) ? "." : " for serial number " + request.SerialNumber + "."));

        Data.ProductionPostings.RemoveAll(postings.Contains);
        response.PostingCanceled = true;
        response.HasBeenUnassigned = true;
        return response;
    }

    /// <summary>Starts a recording of the employee on the order at the cost centre, unless one runs already.</summary>
    public StartCostCenterTimeRecordingResponse StartCostCenterTimeRecording(StartCostCenterTimeRecordingRequest request)
    {
        StartCostCenterTimeRecordingResponse response = new StartCostCenterTimeRecordingResponse();
        CostCenterTimeRecordingData data = request.CostCenterTimeRecording;
        string error = CheckRecording(data);
        if (error != null)
            return Fail(response, error);
        if (Running(data) != null)
            return Fail(response, "Employee " + data.EmployeeNumber + " is recording time on this order already.");

        AssemblyOrderRow order = Data.AssemblyOrders.First(o => o.Inx == data.AssemblyOrderIndex);
        TimeRecordingRow recording = new TimeRecordingRow
        {
            Inx = ErpData.NextNumber(Data.TimeRecordings.Select(t => t.Inx)),
            AssemblyOrderInx = order.Inx,
            WorkStepInx = CurrentStep(order)?.Inx,
            CostCenterNumber = data.CostCenterNumber,
            EmployeeNumber = data.EmployeeNumber,
            FromDateTime = data.FromDateTime ?? DateTime.Now
        };
        Data.TimeRecordings.Add(recording);
        response.CostCenterTimeRecording = ToRecording(recording);
        return response;
    }

    /// <summary>Ends the running recording of the employee on the order at the cost centre (now, or at ToDateTime when given).</summary>
    public StopCostCenterTimeRecordingResponse StopCostCenterTimeRecording(StopCostCenterTimeRecordingRequest request)
    {
        StopCostCenterTimeRecordingResponse response = new StopCostCenterTimeRecordingResponse();
        CostCenterTimeRecordingData data = request.CostCenterTimeRecording;
        string error = CheckRecording(data);
        if (error != null)
            return Fail(response, error);
        TimeRecordingRow recording = Running(data);
        if (recording == null)
            return Fail(response, "Employee " + data.EmployeeNumber + " has no running time recording on this order at cost centre " + data.CostCenterNumber + ".");

        recording.ToDateTime = data.ToDateTime ?? DateTime.Now;
        response.CostCenterTimeRecording = ToRecording(recording);
        return response;
    }

    /// <summary>Finishes the order's current work step when all its serial/lot items are assigned and all its records are filled and Ok.</summary>
    public CompleteWorkStepResponse CompleteWorkStep(CompleteWorkStepRequest request)
    {
        CompleteWorkStepResponse response = new CompleteWorkStepResponse();
        AssemblyOrderPositionRow step = FindStep(request.AssemblyOrderPositionInx);
        if (step == null)
            return Fail(response, StepNotFound(request.AssemblyOrderPositionInx));
        AssemblyOrderRow order = OrderOf(step);
        if (CurrentStep(order) != step)
            return Fail(response, "Work step " + step.Description + " is not the current work step of assembly order " + order.AssemblyOrderNumber + ".");
        int openItems = ItemsToAssign(step).Count(p => !IsAssigned(p));
        if (openItems > 0)
            return Fail(response, openItems + " item(s) of work step " + step.Description + " still need a serial or lot number.");
        int openRecords = RecordsOf(step).Count(r => r.Wert == null || !r.Ok);
        if (openRecords > 0)
            return Fail(response, openRecords + " record(s) of work step " + step.Description + " are not filled in or not Ok.");

        step.IsWorkingProcessFinished = true;
        response.WorkStepCompleted = true;
        return response;
    }

    /// <summary>Finishes the order of the position when all its work steps are finished; the produced quantity is what was posted on its production positions.</summary>
    public CompleteOrderResponse CompleteOrder(CompleteOrderRequest request)
    {
        CompleteOrderResponse response = new CompleteOrderResponse();
        AssemblyOrderPositionRow position = FindPosition(request.AssemblyOrderPositionInx);
        if (position == null)
            return Fail(response, PositionNotFound(request.AssemblyOrderPositionInx));
        AssemblyOrderRow order = OrderOf(position);
        if (order.IsFinished)
            return Fail(response, "Assembly order " + order.AssemblyOrderNumber + " is finished already.");
        int openSteps = StepsOf(order).Count(s => !s.IsWorkingProcessFinished);
        if (openSteps > 0)
            return Fail(response, "Assembly order " + order.AssemblyOrderNumber + " has " + openSteps + " open work step(s).");

        order.IsFinished = true;
        order.ProducedQuantity = PostingsOf(order, AssemblyOrderPositionType.Production).Sum(p => p.Quantity);
        response.OrderCompleted = true;
        return response;
    }

    /// <summary>Replaces the position's long text.</summary>
    public SetAssemblyOrderPositionCommentResponse SetAssemblyOrderPositionComment(SetAssemblyOrderPositionCommentRequest request)
    {
        SetAssemblyOrderPositionCommentResponse response = new SetAssemblyOrderPositionCommentResponse();
        AssemblyOrderPositionRow position = FindPosition(request.AssemblyOrderPositionInx);
        if (position == null)
            return Fail(response, PositionNotFound(request.AssemblyOrderPositionInx));

        position.Text = request.Text;
        response.CommentSaved = true;
        return response;
    }

    /// <summary>The numbers of the open orders lacking some quantity of the item.</summary>
    public GetMissingPartsAssemblyOrdersResponse GetMissingPartsAssemblyOrders(GetMissingPartsAssemblyOrdersRequest request)
    {
        GetMissingPartsAssemblyOrdersResponse response = new GetMissingPartsAssemblyOrdersResponse();
        ItemRow item = Data.FindItem(request.ItemNumber);
        if (item == null)
            return Fail(response, "Item " + request.ItemNumber + " not found.");

        response.AssemblyOrderNumbersWithMissingParts = Data.AssemblyOrders
            .Where(o => !o.IsFinished && PositionsOf(o).Any(p => p.ItemNumber == item.ItemNumber && p.MissingQuantity > 0))
            .Select(o => o.AssemblyOrderNumber).ToList();
        return response;
    }

    /// <summary>Runs the query on the data's tables; each value goes as text with its type.</summary>
    public GetGenericDataListResponse GetGenericDataList(GetGenericDataListRequest request)
    {
        GetGenericDataListResponse response = new GetGenericDataListResponse();
        if (string.IsNullOrWhiteSpace(request.Query))
            return Fail(response, "No query given.");
        SqlResult result;
        try
        {
            result = ErpSql.Query(Data, request.Query);
        }
        catch (SqliteException ex)
        {
            return Fail(response, "The query failed: " + ex.Message);
        }

        response.Columns = result.Columns.ToArray();
        response.Rows = result.Rows.Select(row => new GenericDataRow
        {
            Values = row.Select((value, i) => new GenericDataValue { Column = result.Columns[i], Value = Convert.ToString(value, CultureInfo.InvariantCulture), DataType = TypeOf(value) }).ToArray()
        }).ToArray();
        return response;
    }

    public AddProductionResponse AddProduction(AddProductionRequest request) => throw new NotImplementedException();

    public AddProductionConsumptionResponse AddProductionConsumption(AddProductionConsumptionRequest request) => throw new NotImplementedException();

    public RejectItemsResponse RejectItems(RejectItemsRequest request) => throw new NotImplementedException();

    public StockPostingResponse StockPosting(StockPostingRequest request) => throw new NotImplementedException();

    private static GenericDataType TypeOf(object value)
    {
        return value switch
        {
            long => GenericDataType.Integer,
            double => GenericDataType.Double,
            string s when Guid.TryParse(s, out _) => GenericDataType.Guid,
            string s when DateTime.TryParseExact(s, new[] { "yyyy-MM-dd HH:mm:ss.FFFFFFF", "yyyy-MM-dd" }, CultureInfo.InvariantCulture, DateTimeStyles.None, out _) => GenericDataType.Date,
            _ => GenericDataType.String
        };
    }

    /// <summary>Null when the number may be assigned to the position, else why not.</summary>
    private string CheckAssignment(long positionInx, string itemNumber, string number, decimal quantity, bool serial)
    {
        AssemblyOrderPositionRow position = FindPosition(positionInx);
        if (position == null || position.PositionType == AssemblyOrderPositionType.WorkingProcess)
            return "Position " + positionInx + " is not an item position.";
        if (OrderOf(position).IsFinished)
            return "Assembly order " + OrderOf(position).AssemblyOrderNumber + " is finished.";
        if (!string.Equals(position.ItemNumber, itemNumber, StringComparison.OrdinalIgnoreCase))
            return "Position " + positionInx + " is for item " + position.ItemNumber + ", not " + itemNumber + ".";
        ItemRow item = Data.FindItem(position.ItemNumber);
        if (serial ? !item.IsSerialMandatory : !item.IsLotMandatory)
            return "Item " + item.ItemNumber + " takes no " + (serial ? "serial" : "lot") + " number.";
        if (string.IsNullOrWhiteSpace(number))
            return "No " + (serial ? "serial" : "lot") + " number given.";
        decimal open = position.Quantity - PostingsOf(position).Sum(p => p.Quantity);
        if (quantity <= 0 || quantity > open || (serial && quantity != 1))
            return "Quantity " + quantity + " is not valid: position " + positionInx + " has " + open + " open" + (serial ? ", one per serial number." : ".");
        return null;
    }

    private void Post(ServiceRequest request, long positionInx, string serial, string lot, decimal quantity)
    {
        Data.ProductionPostings.Add(new ProductionPostingRow
        {
            Inx = ErpData.NextNumber(Data.ProductionPostings.Select(p => p.Inx)),
            PositionInx = positionInx,
            ItemNumber = FindPosition(positionInx).ItemNumber,
            SerialNumber = serial,
            LotNumber = lot,
            Quantity = quantity,
            UserName = Session(request).UserName,
            PostedAt = DateTime.Now
        });
    }

    /// <summary>Null when order, cost centre (select list ProductionCostCenter) and employee exist and the order is open.</summary>
    private string CheckRecording(CostCenterTimeRecordingData data)
    {
        if (data == null)
            return "No time recording given.";
        AssemblyOrderRow order = Data.AssemblyOrders.FirstOrDefault(o => o.Inx == data.AssemblyOrderIndex);
        if (order == null)
            return OrderNotFound(data.AssemblyOrderIndex);
        if (order.IsFinished)
            return "Assembly order " + order.AssemblyOrderNumber + " is finished.";
        if (!Data.SelectListEntries.Any(e => e.Type == SelectListType.ProductionCostCenter && e.Value == data.CostCenterNumber.ToString(CultureInfo.InvariantCulture)))
            return "Cost centre " + data.CostCenterNumber + " not found.";
        if (!Data.Employees.Any(e => e.Number == data.EmployeeNumber))
            return "Employee " + data.EmployeeNumber + " not found.";
        return null;
    }

    private TimeRecordingRow Running(CostCenterTimeRecordingData data)
    {
        return Data.TimeRecordings.FirstOrDefault(t => t.AssemblyOrderInx == data.AssemblyOrderIndex && t.EmployeeNumber == data.EmployeeNumber && t.CostCenterNumber == data.CostCenterNumber && t.ToDateTime == null);
    }

    private static CostCenterTimeRecordingData ToRecording(TimeRecordingRow recording)
    {
        return new CostCenterTimeRecordingData
        {
            AssemblyOrderIndex = recording.AssemblyOrderInx,
            CostCenterNumber = recording.CostCenterNumber,
            EmployeeNumber = recording.EmployeeNumber,
            FromDateTime = recording.FromDateTime,
            ToDateTime = recording.ToDateTime
        };
    }

    /// <summary>The order with its current work step: progress of its items and records, running time recording.</summary>
    private FoundAssemblyOrder ToFound(AssemblyOrderRow order)
    {
        ItemRow item = Data.FindItem(order.ItemNumber);
        FoundAssemblyOrder found = Copy<FoundAssemblyOrder>(order);
        found.ItemInx = item?.Inx;
        found.Description1 = item?.ItemName;
        found.QuantityUnit = item?.QuantityUnit;
        found.IsSerialMandatory = item?.IsSerialMandatory ?? false;
        found.IsLotMandatory = item?.IsLotMandatory ?? false;
        found.Aposinx = PositionsOf(order).FirstOrDefault(p => p.PositionType == AssemblyOrderPositionType.Production)?.Inx;

        List<AssemblyOrderPositionRow> steps = StepsOf(order);
        AssemblyOrderPositionRow current = CurrentStep(order);
        AssemblyOrderPositionRow next = current == null ? null : steps.SkipWhile(s => s != current).Skip(1).FirstOrDefault();
        List<AssemblyOrderPositionRow> items = current == null ? new List<AssemblyOrderPositionRow>() : ItemsToAssign(current);
        List<WorkStepRecordRow> records = current == null ? new List<WorkStepRecordRow>() : RecordsOf(current);
        List<TimeRecordingRow> times = Data.TimeRecordings.Where(t => t.AssemblyOrderInx == order.Inx && t.WorkStepInx == current?.Inx).ToList();
        TimeRecordingRow running = times.LastOrDefault(t => t.ToDateTime == null);
        EmployeeRow employee = running == null ? null : Data.Employees.FirstOrDefault(e => e.Number == running.EmployeeNumber);
        found.AdditionalAssemblyOrderInformation = new AdditionalAssemblyOrderInformation
        {
            WorkStepCount = steps.Count,
            CurrentWorkStepInx = current?.Inx,
            NextWorkStepInx = next?.Inx,
            CurrentWorkStepDescription = current?.Description,
            CurrentWorkStepLongtext = current?.Text,
            CurrentWorkStepCostCenterNumber = current?.ProductionCostCenter,
            CurrentWorkStepItemsDone = items.Count(IsAssigned),
            CurrentWorkStepItemsTotal = items.Count,
            CurrentWorkStepItemsNext = items.FirstOrDefault(p => !IsAssigned(p))?.Inx ?? 0,
            CurrentWorkStepRecordsDone = records.Count(r => r.Wert != null),
            CurrentWorkStepRecordsTotal = records.Count,
            CurrentWorkStepRecordsNext = records.FirstOrDefault(r => r.Wert == null)?.Position ?? 0,
            IsRunning = running != null,
            CurrentWorkStepUser = employee == null ? null : employee.FirstName + " " + employee.LastName,
            CurrentWorkStepUserId = running?.EmployeeNumber,
            CurrentWorkStepPeriodBegin = times.FirstOrDefault()?.FromDateTime,
            CurrentWorkStepPeriodEnd = running == null ? times.LastOrDefault()?.ToDateTime : null,
            CurrentWorkStepDurationPrevious = TimeSpan.FromTicks(times.Where(t => t.ToDateTime != null).Sum(t => (t.ToDateTime.Value - t.FromDateTime).Ticks)),
            PositionsWithSerialOrLot = PositionsOf(order).Where(NeedsSerialOrLot)
                .ToDictionary(p => p.Inx, p => PostingsOf(p).Select(x => x.SerialNumber ?? x.LotNumber).ToList())
        };
        return found;
    }

    private AssemblyOrderPosition ToPosition(AssemblyOrderPositionRow row)
    {
        AssemblyOrderPosition position = Copy<AssemblyOrderPosition>(row);
        List<ProductionPostingRow> postings = PostingsOf(row);
        position.ItemInx = Data.FindItem(row.ItemNumber)?.Inx;
        position.ItemDescription1 = row.PositionType == AssemblyOrderPositionType.WorkingProcess ? row.Description : Data.FindItem(row.ItemNumber)?.ItemName;
        position.SerialNumber = Joined(postings.Select(p => p.SerialNumber));
        position.CountAssignedSerialNumbers = postings.Count(p => p.SerialNumber != null);
        position.LotNumber = Joined(postings.Select(p => p.LotNumber));
        position.IsNotBooked = postings.Count == 0;
        return position;
    }

    private static string Joined(IEnumerable<string> numbers)
    {
        List<string> given = numbers.Where(n => n != null).ToList();
        return given.Count == 0 ? null : string.Join(", ", given);
    }

    private static string OrderNotFound(long inx) => "Assembly order " + inx + " not found.";

    private static string PositionNotFound(long inx) => "Assembly order position " + inx + " not found.";

    private static string StepNotFound(long inx) => "Work step " + inx + " not found.";

    private AssemblyOrderPositionRow FindPosition(long inx) => Data.AssemblyOrderPositions.FirstOrDefault(p => p.Inx == inx);

    private AssemblyOrderPositionRow FindStep(long inx) => Data.AssemblyOrderPositions.FirstOrDefault(p => p.Inx == inx && p.PositionType == AssemblyOrderPositionType.WorkingProcess);

    private AssemblyOrderRow OrderOf(AssemblyOrderPositionRow position) => Data.AssemblyOrders.First(o => o.Inx == position.AssemblyOrderInx);

    private List<AssemblyOrderPositionRow> PositionsOf(AssemblyOrderRow order) => Data.AssemblyOrderPositions.Where(p => p.AssemblyOrderInx == order.Inx).OrderBy(p => p.PosNumber).ToList();

    private List<AssemblyOrderPositionRow> StepsOf(AssemblyOrderRow order) => PositionsOf(order).Where(p => p.PositionType == AssemblyOrderPositionType.WorkingProcess).ToList();

    private AssemblyOrderPositionRow CurrentStep(AssemblyOrderRow order) => StepsOf(order).FirstOrDefault(s => !s.IsWorkingProcessFinished);

    private List<AssemblyOrderPositionRow> ItemsOf(AssemblyOrderPositionRow step) => Data.AssemblyOrderPositions.Where(p => p.ParentInx == step.Inx).OrderBy(p => p.PosNumber).ToList();

    private List<AssemblyOrderPositionRow> ItemsToAssign(AssemblyOrderPositionRow step) => ItemsOf(step).Where(NeedsSerialOrLot).ToList();

    private bool NeedsSerialOrLot(AssemblyOrderPositionRow position)
    {
        ItemRow item = Data.FindItem(position.ItemNumber);
        return item != null && (item.IsSerialMandatory || item.IsLotMandatory);
    }

    private bool IsAssigned(AssemblyOrderPositionRow position) => PostingsOf(position).Sum(p => p.Quantity) >= position.Quantity;

    private List<WorkStepRecordRow> RecordsOf(AssemblyOrderPositionRow step) => Data.WorkStepRecords.Where(r => r.WorkStepInx == step.Inx).OrderBy(r => r.Position).ToList();

    private List<ProductionPostingRow> PostingsOf(AssemblyOrderPositionRow position) => Data.ProductionPostings.Where(p => p.PositionInx == position.Inx).ToList();

    private List<ProductionPostingRow> PostingsOf(AssemblyOrderRow order, AssemblyOrderPositionType type) => PositionsOf(order).Where(p => p.PositionType == type).SelectMany(PostingsOf).ToList();
}
