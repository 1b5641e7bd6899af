/*
 * Exported API request carrying a stock number, a location name and a booking direction. Direction
 * is a non-nullable enum, so it defaults to the enum's zero member.
 */
using OBDALIA.Mobile.Code.Attributes;
using OBDALIA.Mobile.ViewModels.Attributes;
using OBDALIA.Mobile.ViewModels.Models.Global;

namespace OBDALIA.Mobile.ViewModels.Models.StockManagement.StockInformation
{
  [ConvertToTypescript]
  public class ExistStockRequest : ApiRequest
  {
    public long? StockNumber { get; set; }

    public string StockLocationName { get; set; }

    public BookingDirection Direction { get; set; }
  }
}
