namespace OBDALIA.Mobile.ViewModels.Models.MasterData.Customers
{
    /// <summary>
    /// A customer with its number, search key and address, filled by name from the Customer DTO.
    /// </summary>
    public class CustomerModel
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
