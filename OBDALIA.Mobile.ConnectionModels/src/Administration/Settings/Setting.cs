namespace OBDALIA.Mobile.ConnectionModels.Models.Areas.Administration.Settings
{
    using System.Runtime.Serialization;

    /// <summary>
    /// One administration setting: its key and its value as text.
    /// </summary>
    [DataContract]
    public class Setting
    {
        [DataMember]
        public string Key { get; set; }

        [DataMember]
        public string Value { get; set; }
    }
}
