/*
 * Answer to CheckSessionValidRequest; IsValid reports whether the session is still valid.
 */
namespace OBDALIA.Mobile.ConnectionModels.Models.Account
{
    using System.Runtime.Serialization;

    [DataContract]
    public class CheckSessionValidResponse : ServiceResponse
    {
        [DataMember]
        public bool IsValid { get; set; }
    }
}
