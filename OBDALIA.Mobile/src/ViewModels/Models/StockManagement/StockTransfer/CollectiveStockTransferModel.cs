/*
 * Scan form for a stock transfer note covering several items, with source and target stocks, a
 * hidden serial or lot value and the hidden list of items already transferred.
 */
using System.Collections.Generic;
using OBDALIA.Mobile.ViewModels.Attributes;
using OBDALIA.Mobile.ViewModels.Models.Global;
using OBDALIA.Mobile.ViewModels.Models.StockManagement.Availability;
using OBDALIA.Mobile.ViewModels.Models.StockManagement.Global;

namespace OBDALIA.Mobile.ViewModels.Models.StockManagement.StockTransfer
{
  public class CollectiveStockTransferModel : ItemBarcodeScanModel
  {
    [HiddenInput]
    [DisplayTranslated(2058, "Umbuchungsnummer")]
    public long? StockTransferNoteNumber { get; set; }

    /// <summary>
    /// Both stocks start as new StockModel instances, so they are not null on a fresh model. The
    /// hidden fields are not initialized and start as null.
    /// </summary>
    public StockModel SourceStock { get; set; } = new StockModel();

    public StockModel TargetStock { get; set; } = new StockModel();

    [HiddenInput]
    public SerialOrLotNumberModel SerialOrLotNumber { get; set; }

    [HiddenInput]
    public List<StockTransferItemModel> TransferredItems { get; set; }
  }
}
