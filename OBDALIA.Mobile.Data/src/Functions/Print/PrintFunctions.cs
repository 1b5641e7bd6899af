using OBDALIA.Mobile.Auxiliary.UserAuthorization;
using OBDALIA.Mobile.ConnectionModels.Models.Areas.Print.Print;
using OBDALIA.Mobile.Data;
using OBDALIA.Mobile.Data.Connections;
using OBDALIA.Mobile.Settings;
using OBDALIA.Mobile.ViewModels.Models.Global;
using OBDALIA.Mobile.ViewModels.Models.MasterData.Items;

namespace OBDALIA.Mobile.Data.Functions.Print;

/// <summary>
/// Contains functions related to the Print management.
/// </summary>
public class PrintFunctions : FunctionsBase
{
    /// <summary>
    /// Initializes a new instance of the <see cref="PrintFunctions"/> class.
    /// </summary>
    /// <param name="databaseSettings">The database settings.</param>
    /// <param name="connectionState">The connection state.</param>
    public PrintFunctions(DatabaseSettings databaseSettings, ConnectionState connectionState)
        : base(databaseSettings, connectionState)
    {
    }

    /// <summary>
    /// Prints the item labels.
    /// </summary>
    /// <param name="searchRequest">The search request.</param>
    /// <param name="errorMessage">The error message.</param>
    /// <returns>Return the PrintItemLabelModel result.</returns>
    public ItemLabelModel PrintItemLabels(ItemLabelModel searchRequest, out string errorMessage)
    {
        // The result is never null, but only ItemNumber is filled in, and only when the service
        // returns a result.
        var result = new ItemLabelModel();

        errorMessage = string.Empty;

        var tempResult = Client.CallServiceMethod
            <PrintItemLabelsRequest, PrintItemLabelsResponse, IPrint, PrintResult>(() =>
            {
                var items = new List<PrintItemLabelsItem>();
                // Each call prints exactly one label item. When searchRequest or its Quantity is
                // null, CountLabels falls back to 1. Both *Specified flags are always true, so
                // StockNumber and CountLabels are always sent, even when they are null or
                // defaulted.
                var item = new PrintItemLabelsItem
                {
                    ItemNumber = searchRequest?.ItemNumber,
                    StockNumber = searchRequest?.StockNumber,
                    StockNumberSpecified = true,
                    StockLocationName = searchRequest?.StockLocationName,
                    SerialNumber = searchRequest?.SerialNumber,
                    LotNumber = searchRequest?.LotNumber,
                    CountLabels = (int?)searchRequest?.Quantity ?? 1,
                    CountLabelsSpecified = true
                };

                items.Add(item);

                return new PrintItemLabelsRequest
                {
                    PrintLayout = searchRequest?.PrintLayout,
                    PrinterName = searchRequest?.PrinterName,
                    Items = items
                };
            }, (request, channel) =>
            {
                return channel.PrintItemLabels(request);
            }, (response, r) =>
            {
                r.ItemNumber = response.ItemNumber;
            });

        // When there is no service result, errorMessage ends up null rather than the empty string
        // set above.
        errorMessage = tempResult?.ErrorMessage;

        result.ItemNumber = tempResult?.ItemNumber;

        return result;
    }

    /// <summary>
    /// Contains some attributes related to print.
    /// </summary>
    /// <seealso cref="FunctionResult" />
    public class PrintResult : FunctionResult
    {
        /// <summary>
        /// Holds the item number echoed back by the print response.
        /// </summary>
        public string ItemNumber { get; set; }
    }
}
