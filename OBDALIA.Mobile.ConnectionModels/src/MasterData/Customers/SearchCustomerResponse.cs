namespace OBDALIA.Mobile.ConnectionModels.Models.Areas.MasterData.Customers
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using OBDALIA.Mobile.ConnectionModels.Models.Areas.MasterData.Customers.DTO;

    /// <summary>
    /// A list of search hits, and a single resolved Customer when it was determined.
    /// </summary>
    [DataContract]
    public class SearchCustomerResponse : ServiceResponse
    {
        [DataMember]
        public List<SearchedCustomer> Customers { get; set; }

        [DataMember]
        public Customer Customer { get; set; }
    }
}
