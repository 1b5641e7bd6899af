namespace OBDALIA.Mobile.ConnectionModels.Models.Areas.MasterData.Items
{
    /// <summary>
    /// Item fields a SearchItemsRequest filter can compare. Emption marks items that are empties
    /// (boxes, pallets and the like).
    /// </summary>
    public enum SearchItemsFilterKey
    {
        Emption
    }
}
