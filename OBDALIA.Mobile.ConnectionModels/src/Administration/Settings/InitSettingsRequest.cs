namespace OBDALIA.Mobile.ConnectionModels.Models.Areas.Administration.Settings
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    /// <summary>
    /// Seeds the given settings as defaults.
    /// </summary>
    [DataContract]
    public class InitSettingsRequest : ServiceRequest
    {
        [DataMember]
        public List<Setting> Settings { get; set; }
    }
}
