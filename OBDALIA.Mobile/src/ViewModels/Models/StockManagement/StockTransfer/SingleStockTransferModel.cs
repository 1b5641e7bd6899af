/*
 * Scan form for transferring a single item, with hidden serial and lot quantities, hidden stock
 * quantities for the item, and the source and target stocks.
 */
using System.Collections.Generic;
using OBDALIA.Mobile.ViewModels.Attributes;
using OBDALIA.Mobile.ViewModels.Models.Global;
using OBDALIA.Mobile.ViewModels.Models.MasterData.Items;
using OBDALIA.Mobile.ViewModels.Models.StockManagement.Availability;
using OBDALIA.Mobile.ViewModels.Models.StockManagement.Global;

namespace OBDALIA.Mobile.ViewModels.Models.StockManagement.StockTransfer
{
  public class SingleStockTransferModel : ItemBarcodeScanModel
  {
    [HiddenInput]
    [DisplayTranslated(2058, "Umbuchungsnummer")]
    public long? StockTransferNoteNumber { get; set; }

    [HiddenInput]
    public List<SerialLotQuantityModel> SerialLotQuantities { get; set; }

    /// <summary>
    /// Source and target start as new StockModel instances, while the list and quantity fields
    /// start as null.
    /// </summary>
    public StockModel SourceStock { get; set; } = new StockModel();

    public StockModel TargetStock { get; set; } = new StockModel();

    [HiddenInput]
    public ItemStockQuantititesModel ItemStockQuantitites { get; set; }

    /// <summary>
    /// Not marked hidden, unlike the TransferredItems list in CollectiveStockTransferModel.
    /// </summary>
    public List<StockTransferItemModel> TransferredItems { get; set; }
  }
}
