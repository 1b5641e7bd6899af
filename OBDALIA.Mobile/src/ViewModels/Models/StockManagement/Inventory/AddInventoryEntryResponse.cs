/*
 * Exported API response that returns nullable inventory and count list numbers in addition to the
 * ApiResponse base.
 */
using OBDALIA.Mobile.Code.Attributes;
using OBDALIA.Mobile.ViewModels.Models.Global;

namespace OBDALIA.Mobile.ViewModels.Models.StockManagement.Inventory
{
  [ConvertToTypescript]
  public class AddInventoryEntryResponse : ApiResponse
  {
    public long? InventoryNumber { get; set; }

    public long? CountListNumber { get; set; }
  }
}
