/*
 * API request that adds an inventory entry, exported as a TypeScript interface. Its namespace
 * starts with a mapped key, so the visitor turns
 * "OBDALIA.Mobile.ViewModels.Models.StockManagement.Inventory" into
 * "BRITETOR.API.Models.StockManagement.Inventory". InventoryNumber and CountListNumber may be
 * null.
 */
using System.Collections.Generic;
using OBDALIA.Mobile.Code.Attributes;
using OBDALIA.Mobile.ConnectionModels.Models.Areas.MasterData.Items;
using OBDALIA.Mobile.ViewModels.Models.Global;
using OBDALIA.Mobile.ViewModels.Models.MasterData.Items;
using OBDALIA.Mobile.ViewModels.Models.StockManagement.Global;

namespace OBDALIA.Mobile.ViewModels.Models.StockManagement.Inventory
{
  [ConvertToTypescript]
  public class AddInventoryEntryRequest : ApiRequest
  {
    public string ItemNumber { get; set; }

    public SearchedItemModel CurrentItem { get; set; }

    public StockModel Stock { get; set; }

    public decimal? Quantity { get; set; }

    public List<SerialLotQuantity> SerialLotQuantities { get; set; }

    public long? InventoryNumber { get; set; }

    public long? CountListNumber { get; set; }
  }
}
