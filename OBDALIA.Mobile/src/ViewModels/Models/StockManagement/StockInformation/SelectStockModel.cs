/*
 * Form model for choosing a stock and a stock location, both scannable and shown with translated
 * labels.
 */
using OBDALIA.Mobile.ViewModels.Attributes;
using OBDALIA.Mobile.ViewModels.Models.Global;
using OBDALIA.Mobile.ViewModels.Models.StockManagement.Global;

namespace OBDALIA.Mobile.ViewModels.Models.StockManagement.StockInformation
{
  public class SelectStockModel : BaseModel
  {

    /// <summary>
    /// Each of the two stock fields names the other in its StockValidationLocale attribute, and
    /// both set BookingDirection.None.
    /// </summary>
    [Scanable]
    [StockValidationLocale(StockValidationLocaleAttribute.StockValidationType.StockNumber, "StockLocationName", BookingDirection = BookingDirection.None)]
    [DisplayTranslated(56, "Lager")]
    public long? StockNumber { get; set; }

    [Scanable]
    [StockValidationLocale(StockValidationLocaleAttribute.StockValidationType.StockLocationName, "StockNumber", BookingDirection = BookingDirection.None)]
    [DisplayTranslated(57, "Lagerort")]
    public string StockLocationName { get; set; }

    public bool GetStockNumberFromStockLocation { get; set; }

    public StockModel Stock { get; set; }

    /// <summary>
    /// Starts as true, so the stock number may be changed unless a caller sets it to false.
    /// </summary>
    public bool CanChangeStockNumber { get; set; } = true;

  }
}
