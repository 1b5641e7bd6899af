namespace OBDALIA.Mobile.ViewModels.Models.StockManagement.Global
{
  /// <summary>
  /// A stock chosen on a page, e.g. the source or target of a transfer. Nothing reads a member of
  /// it yet.
  /// </summary>
  public class StockModel
  {
  }
}
