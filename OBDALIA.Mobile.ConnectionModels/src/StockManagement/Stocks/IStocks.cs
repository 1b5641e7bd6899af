/*
 * WCF service contract with a single operation that prints a stock summary.
 */
using System.ServiceModel;

namespace OBDALIA.Mobile.ConnectionModels.Models.Areas.StockManagement.Stocks
{
	[ServiceContract]
	public interface IStocks : IBaseService
	{
		[OperationContract]
		PrintStockSummaryResponse PrintStockSummary(PrintStockSummaryRequest request);
	}
}
