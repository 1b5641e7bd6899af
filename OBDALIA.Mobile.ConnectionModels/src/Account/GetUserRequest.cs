namespace OBDALIA.Mobile.ConnectionModels.Models.Account
{
    using System.Runtime.Serialization;

    /// <summary>
    /// Reads one user by name.
    /// </summary>
    [DataContract]
    public class GetUserRequest : ServiceRequest
    {
        [DataMember]
        public string Username { get; set; }
    }
}
