namespace OBDALIA.Mobile.ConnectionModels.Models.Account
{
    using System.Runtime.Serialization;

    /// <summary>
    /// Ends the session, or every session of its user.
    /// </summary>
    [DataContract]
    public class LogoffRequest : ServiceRequest
    {
        [DataMember]
        public bool ForAllUserSessions { get; set; }
    }
}
