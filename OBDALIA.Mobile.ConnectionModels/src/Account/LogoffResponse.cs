/*
 * Answer to LogoffRequest; IsLoggedOff reports whether the logoff took effect.
 */
namespace OBDALIA.Mobile.ConnectionModels.Models.Account
{
    using System.Runtime.Serialization;

    [DataContract]
    public class LogoffResponse : ServiceResponse
    {
        [DataMember]
        public bool IsLoggedOff { get; set; }
    }
}
