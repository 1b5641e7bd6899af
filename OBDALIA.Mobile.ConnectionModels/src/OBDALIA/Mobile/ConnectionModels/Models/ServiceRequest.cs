/*
 * Base data contract for every request; the Order values fix Connection, Language and Sender as
 * the serialised sequence of these fields.
 */
using System.Runtime.Serialization;

namespace OBDALIA.Mobile.ConnectionModels.Models
{
    [DataContract]
    public class ServiceRequest
    {
        [DataMember(Order = 0)]
        public string Connection { get; set; }

        [DataMember(Order = 1)]
        public string Language { get; set; }

        [DataMember(Order = 2)]
        public string Sender { get; set; }
    }
}
