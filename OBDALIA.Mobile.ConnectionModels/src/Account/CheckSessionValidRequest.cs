namespace OBDALIA.Mobile.ConnectionModels.Models.Account
{
    using System.Runtime.Serialization;

    /// <summary>
    /// Asks whether the session in Connection is still valid. It has no fields of its own.
    /// </summary>
    [DataContract]
    public class CheckSessionValidRequest : ServiceRequest
    {
    }
}
