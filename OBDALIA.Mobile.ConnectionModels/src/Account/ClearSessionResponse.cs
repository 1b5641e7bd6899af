/*
 * Answer to ClearSessionRequest; IsCleared reports whether the session was cleared.
 */
namespace OBDALIA.Mobile.ConnectionModels.Models.Account
{
    using System.Runtime.Serialization;

    [DataContract]
    public class ClearSessionResponse : ServiceResponse
    {
        [DataMember]
        public bool IsCleared { get; set; }
    }
}
