namespace OBDALIA.Mobile.ViewModels.Models.MasterData.Customers
{
    /// <summary>
    /// One hit of a customer search, filled by name from the SearchedCustomer DTO.
    /// </summary>
    public class SearchedCustomerModel
    {
        public long? CustomerNumber { get; set; }

        public string SearchKey { get; set; }

        public string Name1 { get; set; }

        public string Street { get; set; }

        public string PostCode { get; set; }

        public string City { get; set; }

        public string Country { get; set; }
    }
}
