/*
 * Popup model pairing a supplier lot number for an item with a lot number.
 */
using OBDALIA.Mobile.ViewModels.Models.Global;

namespace OBDALIA.Mobile.ViewModels.Models.StockManagement.StockInformation
{
  public class SupplierLotNumberModel : PopupModel
  {
    public string ItemNumber { get; set; }

    public string SupplierLotNumber { get; set; }

    public string LotNumber { get; set; }
  }
}
