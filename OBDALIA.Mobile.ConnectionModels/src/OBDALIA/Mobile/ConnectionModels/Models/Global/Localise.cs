/*
 * Contracts for a text lookup. The request extends the common request with a numeric code and
 * string context fields such as view, sub-language, theme and area, and the response returns a
 * single Text string.
 */
using System.Runtime.Serialization;

namespace OBDALIA.Mobile.ConnectionModels.Models.Global
{
    [DataContract]
    public class LocaliseRequest : ServiceRequest
    {
        [DataMember]
        public long Code { get; set; }

        [DataMember]
        public string View { get; set; }

        [DataMember]
        public string SubLanguage { get; set; }

        [DataMember]
        public string LocaliseLanguage { get; set; }

        [DataMember]
        public string Theme { get; set; }

        [DataMember]
        public string Area { get; set; }
    }

    [DataContract]
    public class LocaliseResponse:ServiceResponse
    {
        [DataMember]
        public string Text { get; set; }
    }
}
