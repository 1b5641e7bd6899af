namespace OBDALIA.Mobile.ViewModels.Models.MasterData.Customers
{
    /// <summary>
    /// A customer search: by search text, by customer number, or both.
    /// </summary>
    public class SearchCustomerModel
    {
        public string SearchKey { get; set; }

        public long? CustomerNumber { get; set; }
    }
}
