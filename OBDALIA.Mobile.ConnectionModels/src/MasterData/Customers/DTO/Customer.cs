/*
 * Carries one resolved customer from the service. Its property names match CustomerModel, which
 * Converter fills by name, so a property renamed on only one side is left unset.
 */
namespace OBDALIA.Mobile.ConnectionModels.Models.Areas.MasterData.Customers.DTO
{
    using System.Runtime.Serialization;

    /// <summary>
    /// A customer with its number, search key and address.
    /// </summary>
    [DataContract]
    public class Customer
    {
        /// <summary>
        /// Nullable; a null number arrives as a null CustomerNumber in CustomerModel.
        /// </summary>
        [DataMember]
        public long? CustomerNumber { get; set; }

        [DataMember]
        public string SearchKey { get; set; }

        [DataMember]
        public string Name1 { get; set; }

        [DataMember]
        public string Street { get; set; }

        [DataMember]
        public string PostCode { get; set; }

        [DataMember]
        public string City { get; set; }

        [DataMember]
        public string Country { get; set; }
    }
}
