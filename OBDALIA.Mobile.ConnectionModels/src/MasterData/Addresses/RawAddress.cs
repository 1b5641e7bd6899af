namespace OBDALIA.Mobile.ConnectionModels.Models.Areas.MasterData.Addresses
{
    using System.Runtime.Serialization;

    /// <summary>
    /// An address as plain fields, without an address record behind it.
    /// </summary>
    [DataContract]
    public class RawAddress
    {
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
