using System.Collections.Generic;

namespace OBDALIA.Mobile.ViewModels.Models.MasterData.Customers
{
    /// <summary>
    /// The result of a customer search: the matches, and the single customer when one was found.
    /// </summary>
    public class SearchedCustomersModel
    {
        public CustomerModel SearchedCustomer { get; set; }

        public List<SearchedCustomerModel> Customers { get; set; }
    }
}
