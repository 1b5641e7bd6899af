/*
 * One row of a stock transfer: the item, its three descriptions, source and target stock and
 * location, quantity, unit, serial or lot, and a booked flag. Every shown column carries a
 * translation code with a German fallback label.
 */
using OBDALIA.Mobile.ViewModels.Attributes;
using OBDALIA.Mobile.ViewModels.Models.Global;

namespace OBDALIA.Mobile.ViewModels.Models.StockManagement.StockTransfer
{
  public class StockTransferItemModel : BaseModel
  {
    public long? Inx { get; set; }

    [DisplayTranslated(11, "Artikelnummer")]
    public string ItemNumber { get; set; }

    [DisplayTranslated(21, "Bezeichnung 1")]
    public string Description1 { get; set; }

    [DisplayTranslated(22, "Bezeichnung 2")]
    public string Description2 { get; set; }

    [DisplayTranslated(23, "Bezeichnung 3")]
    public string Description3 { get; set; }

    [DisplayTranslated(2577, "Abbuchungslager")]
    public long? SourceStockNumber { get; set; }

    [DisplayTranslated(11903, "Abbuchungslagerort")]
    public string SourceStockLocationName { get; set; }

    [DisplayTranslated(2319, "Zubuchungslager")]
    public long? TargetStockNumber { get; set; }

    [DisplayTranslated(11074, "Zubuchungslagerort")]
    public string TargetStockLocationName { get; set; }

    /// <summary>
    /// A non-nullable decimal, so an unset quantity reads as 0.
    /// </summary>
    [DisplayTranslated(9, "Menge")]
    public decimal Quantity { get; set; }

    /// <summary>
    /// A single text field that holds either a serial number or a lot number.
    /// </summary>
    [DisplayTranslated(12558, "SNr/CNr")]
    public string SerialLot { get; set; }

    [DisplayTranslated(448, "MEH")]
    public string QuantityUnit { get; set; }
    /// <summary>
    /// Has no DisplayTranslated attribute, unlike the other value fields.
    /// </summary>
    public bool IsBooked { get; set; }
  }
}
