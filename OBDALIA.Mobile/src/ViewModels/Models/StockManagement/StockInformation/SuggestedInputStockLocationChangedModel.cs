/*
 * Form model that shows a suggested stock location next to the entered one, along with the stock,
 * position, item and document it applies to.
 */
using OBDALIA.Mobile.ConnectionModels.Models.Areas.StockManagement.StockInformation;
using OBDALIA.Mobile.ViewModels.Attributes;
using OBDALIA.Mobile.ViewModels.Models.Global;

namespace OBDALIA.Mobile.ViewModels.Models.StockManagement.StockInformation
{
  public class SuggestedInputStockLocationChangedModel : BaseModel
  {
    /// <summary>
    /// Only a translation code is given here, with no fallback text, unlike the labels in the other
    /// models.
    /// </summary>
    [DisplayTranslated(13455)]
    public string SuggestedStockLocation { get; set; }

    [DisplayTranslated(13456)]
    public string StockLocationName { get; set; }

    public long? StockNumber { get; set; }

    public long? PosInx { get; set; }

    public string ItemNumber { get; set; }

    public long? DocumentNumber { get; set; }

    public SuggestedStockLocationChangedDocumentType DocumentType { get; set; }

    /// <summary>
    /// The reason is carried as a hidden input instead of a visible field.
    /// </summary>
    [HiddenInput]
    public IgnoreSuggestedStockLocationReason IgnoreSuggestedStockLocationReason { get; set; }
  }
}
