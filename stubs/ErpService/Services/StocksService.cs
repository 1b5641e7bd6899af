// Stand-in for the ERP web service: IStocks (stock summary print), and the print job recording
// that stock prints share. Printing is a device: each print is recorded in ErpData.PrintJobs and
// reported on the console.
using OBDALIA.Mobile.ConnectionModels.Models.Areas.StockManagement.Stocks;

namespace ErpService.Services;

public class StocksService : ServiceBase, IStocks
{
    /// <summary>The summary of one stock (and location, if given), or of all stocks when none is given.</summary>
    public PrintStockSummaryResponse PrintStockSummary(PrintStockSummaryRequest request)
    {
        PrintStockSummaryResponse response = new PrintStockSummaryResponse();
        if (request.StockNumber != null && Data.FindStock(request.StockNumber) == null)
            return Fail(response, "Stock " + request.StockNumber + " not found.");
        if (!string.IsNullOrEmpty(request.StockLocationName) && Data.FindStockLocation(request.StockNumber, request.StockLocationName) == null)
            return Fail(response, "Stock location " + request.StockLocationName + " not found in stock " + request.StockNumber + ".");

        string error = StockPrinting.Print(Data, Session(request).UserName, "StockSummary", request.PrinterName, request.PrintLayout, request.StockNumber, request.StockLocationName);
        return error == null ? response : Fail(response, error);
    }
}

internal static class StockPrinting
{
    /// <summary>
    /// Checks printer and layout of the document (defaults when none is named) and records the
    /// print job; returns the error text, or null when printed.
    /// </summary>
    public static string Print(ErpData data, string userName, string document, string printerName, string printLayout, long? stockNumber, string stockLocationName)
    {
        PrinterRow printer = data.FindPrinter(printerName);
        if (printer == null)
            return "Printer " + (printerName ?? "(default)") + " not found.";
        StockPrintLayoutRow layout = data.StockPrintLayouts.FirstOrDefault(l => l.Document == document
            && (string.IsNullOrEmpty(printLayout) ? l.IsDefault : string.Equals(l.PrintLayout, printLayout, StringComparison.OrdinalIgnoreCase)));
        if (layout == null)
            return "Print layout " + (printLayout ?? "(default)") + " not found for " + document + ".";

        PrintJobRow job = new PrintJobRow
        {
            JobNumber = ErpData.NextNumber(data.PrintJobs.Select(j => j.JobNumber)),
            PrinterName = printer.PrinterName,
            PrintLayout = layout.PrintLayout,
            StockNumber = stockNumber,
            StockLocationName = stockLocationName,
            CountLabels = 1,
            UserName = userName,
            PrintedAt = DateTime.Now
        };
        data.PrintJobs.Add(job);
        Console.WriteLine("ERP stand-in print job " + job.JobNumber + ": " + document + " of stock " + (stockNumber?.ToString() ?? "(all)") + (stockLocationName == null ? "" : " location " + stockLocationName) + " on " + job.PrinterName + " (" + job.PrintLayout + ")");
        return null;
    }
}
