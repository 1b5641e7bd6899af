namespace OBDALIA.Mobile.ConnectionModels.Models.Account
{
    using System.Runtime.Serialization;

    /// <summary>
    /// The new session is returned as ConnectionString; it stays empty when the login failed.
    /// </summary>
    [DataContract]
    public class LoginResponse : ServiceResponse
    {
        [DataMember]
        public string ConnectionString { get; set; }

        [DataMember]
        public long? OrgUnit { get; set; }

        [DataMember]
        public string UserLanguage { get; set; }

        /// <summary>
        /// True when the user already has a session and none was opened.
        /// </summary>
        [DataMember]
        public bool AlreadyLoggedIn { get; set; }
    }
}
