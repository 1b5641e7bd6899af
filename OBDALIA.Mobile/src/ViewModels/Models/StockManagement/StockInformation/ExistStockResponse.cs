/*
 * Exported API response with separate found flags for the stock and the location, a flag for
 * whether a location is mandatory, and the returned number and name values.
 */
using OBDALIA.Mobile.Code.Attributes;
using OBDALIA.Mobile.ViewModels.Models.Global;

namespace OBDALIA.Mobile.ViewModels.Models.StockManagement.StockInformation
{
  [ConvertToTypescript]
  public class ExistStockResponse : ApiResponse
  {
    public bool FoundStock { get; set; }

    public bool FoundStockLocation { get; set; }

    public bool StockLocationMandatory { get; set; }

    public long? StockNumber { get; set; }

    public long? StockLocationNumber { get; set; }

    public string StockLocationName { get; set; }
  }
}
