namespace OBDALIA.Mobile.ConnectionModels.Models.Account
{
    using System.Runtime.Serialization;

    /// <summary>
    /// Opens a session for the user in LoginInfo.
    /// </summary>
    [DataContract]
    public class LoginRequest : ServiceRequest
    {
        [DataMember]
        public LoginInfo LoginInfo { get; set; }
    }
}
