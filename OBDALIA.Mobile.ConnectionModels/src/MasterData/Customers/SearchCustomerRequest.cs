namespace OBDALIA.Mobile.ConnectionModels.Models.Areas.MasterData.Customers
{
    using System.Runtime.Serialization;

    /// <summary>
    /// Either a customer number or a search text can be given. Both are optional.
    /// </summary>
    [DataContract]
    public class SearchCustomerRequest : ServiceRequest
    {
        [DataMember]
        public long? CustomerNumber { get; set; }

        [DataMember]
        public string SearchText { get; set; }
    }
}
