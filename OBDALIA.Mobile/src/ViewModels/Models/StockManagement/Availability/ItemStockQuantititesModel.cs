namespace OBDALIA.Mobile.ViewModels.Models.StockManagement.Availability
{
    /// <summary>
    /// The stock quantities of an item. The name keeps the spelling its caller uses. Nothing reads
    /// a member of it yet.
    /// </summary>
    public class ItemStockQuantititesModel
    {
    }
}
