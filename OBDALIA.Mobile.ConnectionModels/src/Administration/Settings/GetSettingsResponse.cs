/*
 * Answer to GetSettingsRequest, carrying the administration settings as pairs of key and text
 * value.
 */
namespace OBDALIA.Mobile.ConnectionModels.Models.Areas.Administration.Settings
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    [DataContract]
    public class GetSettingsResponse : ServiceResponse
    {
        [DataMember]
        public List<Setting> Settings { get; set; }
    }
}
