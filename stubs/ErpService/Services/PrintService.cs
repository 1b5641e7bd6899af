// Stand-in for the ERP web service: IPrint (item labels). Printing is a device: each label print is
// recorded in ErpData.PrintJobs and reported on the console.
using OBDALIA.Mobile.ConnectionModels.Models.Areas.Print.Print;

namespace ErpService.Services;

public class PrintService : ServiceBase, IPrint
{
    /// <summary>
    /// Checks printer (default when none is named), layout (default when none is named), every
    /// item and its label count (1 when not given), then records one print job per entry. The
    /// response carries the first entry's item number.
    /// </summary>
    public PrintItemLabelsResponse PrintItemLabels(PrintItemLabelsRequest request)
    {
        PrintItemLabelsResponse response = new PrintItemLabelsResponse();
        if (request.Items == null || request.Items.Count == 0)
            return Fail(response, "No labels to print.");

        PrinterRow printer = Data.FindPrinter(request.PrinterName);
        if (printer == null)
            return Fail(response, "Printer " + (request.PrinterName ?? "(default)") + " not found.");

        PrintLayoutRow layout = string.IsNullOrEmpty(request.PrintLayout)
            ? Data.PrintLayouts.FirstOrDefault(l => l.IsDefault)
            : Data.PrintLayouts.FirstOrDefault(l => string.Equals(l.PrintLayout, request.PrintLayout, StringComparison.OrdinalIgnoreCase));
        if (layout == null)
            return Fail(response, "Print layout " + (request.PrintLayout ?? "(default)") + " not found.");

        foreach (PrintItemLabelsItem entry in request.Items)
        {
            if (Data.FindItem(entry.ItemNumber) == null)
                return Fail(response, "Item " + entry.ItemNumber + " not found.");
            if ((entry.CountLabels ?? 1) < 1)
                return Fail(response, "Label count " + entry.CountLabels + " for item " + entry.ItemNumber + " is not valid.");
        }

        foreach (PrintItemLabelsItem entry in request.Items)
        {
            PrintJobRow job = new PrintJobRow
            {
                JobNumber = ErpData.NextNumber(Data.PrintJobs.Select(j => j.JobNumber)),
                PrinterName = printer.PrinterName,
                PrintLayout = layout.PrintLayout,
                ItemNumber = Data.FindItem(entry.ItemNumber).ItemNumber,
                StockNumber = entry.StockNumber,
                StockLocationName = entry.StockLocationName,
                SerialNumber = entry.SerialNumber,
                LotNumber = entry.LotNumber,
                CountLabels = entry.CountLabels ?? 1,
                UserName = Session(request).UserName,
                PrintedAt = DateTime.Now
            };
            Data.PrintJobs.Add(job);
            Console.WriteLine("ERP stand-in print job " + job.JobNumber + ": " + job.CountLabels + " label(s) of item " + job.ItemNumber + " on " + job.PrinterName + " (" + job.PrintLayout + ")");
        }

        response.ItemNumber = Data.FindItem(request.Items[0].ItemNumber).ItemNumber;
        return response;
    }
}
