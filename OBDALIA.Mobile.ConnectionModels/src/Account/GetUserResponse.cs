namespace OBDALIA.Mobile.ConnectionModels.Models.Account
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    /// <summary>
    /// The user, the employee behind it and its rights.
    /// </summary>
    [DataContract]
    public class GetUserResponse : ServiceResponse
    {
        [DataMember]
        public string Username { get; set; }

        /// <summary>
        /// Default area of the CRM search.
        /// </summary>
        [DataMember]
        public string DefaultCRMAssignment { get; set; }

        [DataMember]
        public Employee Employee { get; set; }

        [DataMember]
        public bool IsAdministrator { get; set; }

        /// <summary>
        /// The numbers this user is a superior of.
        /// </summary>
        [DataMember]
        public List<long> SuperiorFrom { get; set; }
    }
}
