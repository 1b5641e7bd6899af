namespace OBDALIA.Mobile.ConnectionModels.Models.Areas.Common
{
    using System.Runtime.Serialization;

    /// <summary>
    /// An entry for the ERP's log book, written by the service when the call succeeds.
    /// </summary>
    [DataContract]
    public class LogBookEntry
    {
        [DataMember]
        public string Subject { get; set; }

        [DataMember]
        public string Text { get; set; }
    }
}
