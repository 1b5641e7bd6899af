namespace OBDALIA.Mobile.ConnectionModels.Models.Areas.Administration.Settings
{
    using System.Runtime.Serialization;

    /// <summary>
    /// Reads all settings. It has no fields of its own.
    /// </summary>
    [DataContract]
    public class GetSettingsRequest : ServiceRequest
    {
    }
}
