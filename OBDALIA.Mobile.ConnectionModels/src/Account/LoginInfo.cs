namespace OBDALIA.Mobile.ConnectionModels.Models.Account
{
    using System.Runtime.Serialization;

    /// <summary>
    /// Credentials and client data for a login. The caller sends every string encrypted.
    /// </summary>
    [DataContract]
    public class LoginInfo
    {
        [DataMember]
        public string ApplicationName { get; set; }

        [DataMember]
        public string ApplicationVersion { get; set; }

        [DataMember]
        public string DbName { get; set; }

        [DataMember]
        public string MachineName { get; set; }

        [DataMember]
        public string Username { get; set; }

        [DataMember]
        public string Password { get; set; }

        [DataMember]
        public string WindowsUsername { get; set; }

        /// <summary>
        /// Replaces a session the user already has instead of refusing the login.
        /// </summary>
        [DataMember]
        public bool DeleteUserSession { get; set; }

        [DataMember]
        public bool ForceUnlicensed { get; set; }
    }
}
