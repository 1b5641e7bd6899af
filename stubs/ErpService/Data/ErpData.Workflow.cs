// Stand-in for the ERP web service: data of the Workflow area (the task queue of the mobile devices, QueueMde).
using OBDALIA.Mobile.ConnectionModels.Models.Areas.Workflow.QueueMde;

namespace ErpService;

public partial class ErpData
{
    public List<QueueMdeTaskRow> QueueMdeTasks { get; set; } = new List<QueueMdeTaskRow>();
}

/// <summary>A QueueMdeTask plus the pickup property that a device asks for.</summary>
public class QueueMdeTaskRow
{
    public long Inx { get; set; }

    /// <summary>The tasks a device picks up, e.g. "WE" (goods receipt) or "UML" (stock transfer).</summary>
    public string PickupOrderProperty { get; set; }

    public string TaskDescription { get; set; }
    public QueueMdeDocumentTypes TaskType { get; set; }
    public DateTime? TaskFinishedDate { get; set; }
    public DateTime? TaskStartDate { get; set; }
    public QueueMdeTaskProgressingStatus ProgressingStatus { get; set; }
    public bool IsFinished { get; set; }
    public string ProgressingUser { get; set; }
    public string ItemNumber { get; set; }
    public long? DocumentInx { get; set; }
    public long? DocumentNumber { get; set; }
    public long? StockNumber { get; set; }
    public long? StockLocationNumber { get; set; }
    public long? OrgUnit { get; set; }

    /// <summary>1 is the most urgent.</summary>
    public int? Priority { get; set; }

    public int? RowNumber { get; set; }
    public DateTime? CreationDate { get; set; }
}
