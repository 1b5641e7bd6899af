// Stand-in for the ERP web service: data of the Print area (printers, label layouts, and the print
// jobs the stand-in has been sent).
namespace ErpService;

public partial class ErpData
{
    public List<PrinterRow> Printers { get; set; } = new List<PrinterRow>();

    /// <summary>The printer of that name (without case), or the default one when none is named.</summary>
    public PrinterRow FindPrinter(string printerName)
    {
        return string.IsNullOrEmpty(printerName)
            ? Printers.FirstOrDefault(p => p.IsDefault)
            : Printers.FirstOrDefault(p => string.Equals(p.PrinterName, printerName, StringComparison.OrdinalIgnoreCase));
    }
    public List<PrintLayoutRow> PrintLayouts { get; set; } = new List<PrintLayoutRow>();

    /// <summary>
    /// Recorded by the label and stock prints: PrintItemLabels, the item labels of
    /// AddNewPurchaseDeliveryNoteItem, PrintStockSummary and PrintStockLocationLabel (shipping labels
    /// and other documents go to DocumentPrintJobs); not seeded.
    /// </summary>
    public List<PrintJobRow> PrintJobs { get; set; } = new List<PrintJobRow>();
}

public class PrinterRow
{
    public string PrinterName { get; set; }

    /// <summary>Used when a request names no printer.</summary>
    public bool IsDefault { get; set; }
}

public class PrintLayoutRow
{
    public string PrintLayout { get; set; }

    /// <summary>Used when a request names no layout.</summary>
    public bool IsDefault { get; set; }
}

public class PrintJobRow
{
    public long JobNumber { get; set; }
    public string PrinterName { get; set; }
    public string PrintLayout { get; set; }
    public string ItemNumber { get; set; }
    public long? StockNumber { get; set; }
    public string StockLocationName { get; set; }
    public string SerialNumber { get; set; }
    public string LotNumber { get; set; }
    public int CountLabels { get; set; }
    public string UserName { get; set; }
    public DateTime PrintedAt { get; set; }
}
