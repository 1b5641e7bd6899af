namespace OBDALIA.Mobile.ConnectionModels.Models.Account
{
    using System.Runtime.Serialization;

    /// <summary>
    /// Clears the session in Connection. It has no fields of its own.
    /// </summary>
    [DataContract]
    public class ClearSessionRequest : ServiceRequest
    {
    }
}
