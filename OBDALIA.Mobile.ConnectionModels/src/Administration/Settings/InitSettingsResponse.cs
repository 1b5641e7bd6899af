namespace OBDALIA.Mobile.ConnectionModels.Models.Areas.Administration.Settings
{
    using System.Runtime.Serialization;

    /// <summary>
    /// Carries only the status and messages of the base response.
    /// </summary>
    [DataContract]
    public class InitSettingsResponse : ServiceResponse
    {
    }
}
