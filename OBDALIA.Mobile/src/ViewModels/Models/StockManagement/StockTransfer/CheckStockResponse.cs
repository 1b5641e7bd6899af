/*
 * API response that returns only a nullable stock number.
 */
using OBDALIA.Mobile.ViewModels.Models.Global;

namespace OBDALIA.Mobile.ViewModels.Models.StockManagement.StockTransfer
{
  public class CheckStockResponse : ApiResponse
  {
    public long? StockNumber { get; set; }
  }
}
