/*
 * Holds an item's number and name as a search result.
 */
namespace OBDALIA.Mobile.ViewModels.Models.MasterData.Items
{
    public class SearchedItemModel
    {
        public string ItemNumber { get; set; }
        public string ItemName { get; set; }
    }
}
