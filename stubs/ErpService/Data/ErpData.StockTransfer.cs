// Stand-in for the ERP web service: data of the stock transfers (transfer notes and their positions).
using OBDALIA.Mobile.ConnectionModels.Models.Areas.MasterData.Items;

namespace ErpService;

public partial class ErpData
{
    /// <summary>Made by QuickTransfer and ExecuteCompleteStockTransfer; not seeded.</summary>
    public List<StockTransferNoteRow> StockTransferNotes { get; set; } = new List<StockTransferNoteRow>();
    public List<StockTransferPositionRow> StockTransferPositions { get; set; } = new List<StockTransferPositionRow>();
}

public class StockTransferNoteRow
{
    public long StockTransferNoteNumber { get; set; }
    public string UserName { get; set; }
    public string BookingInfo { get; set; }
    public bool IsFinished { get; set; }
}

/// <summary>
/// One item moved by a note. Its quantity has left the source; while TargetStockNumber is null it
/// is on the note and not yet at a target.
/// </summary>
public class StockTransferPositionRow
{
    public long Inx { get; set; }
    public long StockTransferNoteNumber { get; set; }
    public string ItemNumber { get; set; }
    public long SourceStockNumber { get; set; }
    public string SourceStockLocationName { get; set; }
    public long? TargetStockNumber { get; set; }
    public string TargetStockLocationName { get; set; }
    public decimal Quantity { get; set; }

    /// <summary>The serial/lot numbers moved with their quantities; empty for items without.</summary>
    public List<SerialLotQuantity> SerialLotQuantities { get; set; } = new List<SerialLotQuantity>();
}
