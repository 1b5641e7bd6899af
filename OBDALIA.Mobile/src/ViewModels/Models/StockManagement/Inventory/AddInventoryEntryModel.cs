/*
 * Form state for adding an inventory count entry: the stock, the scanned item number, the item
 * found for it, and either a quantity or a list of serial and lot quantities. It has no export
 * attribute, while AddInventoryEntryRequest has the same fields plus CountListNumber.
 */
using System.Collections.Generic;
using OBDALIA.Mobile.ConnectionModels.Models.Areas.MasterData.Items;
using OBDALIA.Mobile.ViewModels.Attributes;
using OBDALIA.Mobile.ViewModels.Models.Global;
using OBDALIA.Mobile.ViewModels.Models.MasterData.Items;
using OBDALIA.Mobile.ViewModels.Models.StockManagement.Global;

namespace OBDALIA.Mobile.ViewModels.Models.StockManagement.Inventory
{
  public class AddInventoryEntryModel : BaseModel
  {
    public long? InventoryNumber { get; set; }
    public StockModel Stock { get; set; }

    [Scanable]
    public string ItemNumber { get; set; }
    public SearchedItemModel CurrentItem { get; set; }
    public decimal? Quantity { get; set; }
    public List<SerialLotQuantity> SerialLotQuantities { get; set; }
  }
}
