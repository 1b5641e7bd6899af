// Stand-in for the ERP web service: data of the Production area (assembly orders, their positions and work step records, serial/lot postings, cost centre time recordings).
using OBDALIA.Mobile.ConnectionModels.Models.Areas.Production.AssemblyOrders;

namespace ErpService;

public partial class ErpData
{
    public List<AssemblyOrderRow> AssemblyOrders { get; set; } = new List<AssemblyOrderRow>();

    /// <summary>Production, material and work step (WorkingProcess) positions of the orders.</summary>
    public List<AssemblyOrderPositionRow> AssemblyOrderPositions { get; set; } = new List<AssemblyOrderPositionRow>();

    /// <summary>The records (checks) to fill in per work step.</summary>
    public List<WorkStepRecordRow> WorkStepRecords { get; set; } = new List<WorkStepRecordRow>();

    /// <summary>Serial and lot numbers assigned to positions, each with its stock posting.</summary>
    public List<ProductionPostingRow> ProductionPostings { get; set; } = new List<ProductionPostingRow>();

    /// <summary>Cost centre time recordings; not seeded. Cost centres are the select list ProductionCostCenter.</summary>
    public List<TimeRecordingRow> TimeRecordings { get; set; } = new List<TimeRecordingRow>();
}

public class AssemblyOrderRow
{
    public long Inx { get; set; }
    public string AssemblyOrderNumber { get; set; }
    public string ParentAssemblyOrderNumber { get; set; }
    public DateTime? Date { get; set; }
    public DateTime? BeginDate { get; set; }

    /// <summary>The item produced.</summary>
    public string ItemNumber { get; set; }

    public string InfoText { get; set; }
    public decimal TotalQuantity { get; set; }
    public decimal ProducedQuantity { get; set; }
    public bool IsFinished { get; set; }
    public long? OrgUnit { get; set; }
    public long? ProjectNumber { get; set; }
    public string SetupLocation { get; set; }

    /// <summary>The employee the order is assigned to.</summary>
    public long? EmployeeNumber { get; set; }
}

public class AssemblyOrderPositionRow
{
    public long Inx { get; set; }
    public long AssemblyOrderInx { get; set; }
    public int PosNumber { get; set; }
    public AssemblyOrderPositionType PositionType { get; set; }
    public DispoStatus DispoStatus { get; set; }

    /// <summary>Produced or consumed item; none for a work step.</summary>
    public string ItemNumber { get; set; }

    /// <summary>Name of a work step.</summary>
    public string Description { get; set; }

    /// <summary>Long text / comment of the position.</summary>
    public string Text { get; set; }

    public decimal Quantity { get; set; }
    public long? ProductionCostCenter { get; set; }
    public long? StockNumber { get; set; }

    /// <summary>The work step an item position belongs to.</summary>
    public long? ParentInx { get; set; }

    /// <summary>Quantity of a material that is not available (a missing part when above 0).</summary>
    public decimal MissingQuantity { get; set; }

    public bool IsWorkingProcessFinished { get; set; }
}

public class WorkStepRecordRow
{
    public long Inx { get; set; }
    public long WorkStepInx { get; set; }
    public long Position { get; set; }
    public string Kriterium { get; set; }

    /// <summary>1 = number (checked against Min/Max), 2 = text.</summary>
    public long Typ { get; set; }

    public decimal? Min { get; set; }
    public decimal? Max { get; set; }

    /// <summary>Null while the record is not filled in.</summary>
    public string Wert { get; set; }

    public bool Ok { get; set; }
}

public class ProductionPostingRow
{
    public long Inx { get; set; }
    public long PositionInx { get; set; }
    public string ItemNumber { get; set; }
    public string SerialNumber { get; set; }
    public string LotNumber { get; set; }
    public decimal Quantity { get; set; }
    public string UserName { get; set; }
    public DateTime PostedAt { get; set; }
}

public class TimeRecordingRow
{
    public long Inx { get; set; }
    public long AssemblyOrderInx { get; set; }

    /// <summary>The work step that was current when the recording started.</summary>
    public long? WorkStepInx { get; set; }

    public long CostCenterNumber { get; set; }
    public long EmployeeNumber { get; set; }
    public DateTime FromDateTime { get; set; }

    /// <summary>Null while the recording runs.</summary>
    public DateTime? ToDateTime { get; set; }
}
