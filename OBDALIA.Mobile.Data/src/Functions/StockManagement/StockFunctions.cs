/*
 * Sends a stock summary print job to the IStocks service through Client.CallServiceMethod. The job
 * names the printer, the print layout, and an optional stock and stock location.
 */
using OBDALIA.Mobile.Auxiliary.UserAuthorization;
using OBDALIA.Mobile.ConnectionModels.Models.Areas.StockManagement.Stocks;
using OBDALIA.Mobile.Data.Connections.LCWebService;
using OBDALIA.Mobile.Settings;

namespace OBDALIA.Mobile.Data.Functions.StockManagement
{
    public class StockFunctions : FunctionsBase
    {
        public StockFunctions(DatabaseSettings databaseSettings, ConnectionState connectionState) : base(databaseSettings, connectionState) { }

        /// <summary>
        /// stockNumber may be null and is passed on unchanged. The mapping lambda is empty, so
        /// nothing from the response is read into the result.
        /// </summary>
        public PrintStockSummaryResult PrintStockSummary(string printerName, string printLayout, long? stockNumber, string stockLocationName)
            => Client.CallServiceMethod(
                        () => new PrintStockSummaryRequest() { PrinterName = printerName, PrintLayout = printLayout, StockLocationName = stockLocationName, StockNumber = stockNumber },
                        (PrintStockSummaryRequest request, IStocks channel) => { return channel.PrintStockSummary(request); },
                        (PrintStockSummaryResponse response, PrintStockSummaryResult r) => { }
                    );

        /// <summary>
        /// Adds no members, so callers get only what the base FunctionResult provides.
        /// </summary>
        public class PrintStockSummaryResult : FunctionResult
        {

        }
    }
}
