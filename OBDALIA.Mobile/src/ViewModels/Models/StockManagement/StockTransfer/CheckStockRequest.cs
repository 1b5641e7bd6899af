/*
 * API request without an export attribute, carrying a stock number, a location name and the
 * StockValidationType used by the stock validation attribute.
 */
using OBDALIA.Mobile.ViewModels.Attributes;
using OBDALIA.Mobile.ViewModels.Models.Global;

namespace OBDALIA.Mobile.ViewModels.Models.StockManagement.StockTransfer
{
  public class CheckStockRequest : ApiRequest
  {
    public long? StockNumber { get; set; }

    public string StockLocationName { get; set; }

    public StockValidationLocaleAttribute.StockValidationType ValidationType { get; set; }
  }
}
