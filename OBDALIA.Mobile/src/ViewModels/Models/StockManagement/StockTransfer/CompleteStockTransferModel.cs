/*
 * Holds the source and target stock for completing a transfer, and both start as new, non-null
 * StockModel instances.
 */
using OBDALIA.Mobile.ViewModels.Models.Global;
using OBDALIA.Mobile.ViewModels.Models.StockManagement.Global;

namespace OBDALIA.Mobile.ViewModels.Models.StockManagement.StockTransfer
{
  public class CompleteStockTransferModel : BaseModel
  {
    public StockModel SourceStock { get; set; } = new StockModel();

    public StockModel TargetStock { get; set; } = new StockModel();
  }
}
