/*
 * Popup model pairing a supplier serial number for an item with a serial number.
 */
using OBDALIA.Mobile.ViewModels.Models.Global;

namespace OBDALIA.Mobile.ViewModels.Models.StockManagement.StockInformation
{
  public class SupplierSerialNumberModel : PopupModel
  {
    public string ItemNumber { get; set; }

    public string SupplierSerialNumber { get; set; }

    public string SerialNumber { get; set; }
  }
}
