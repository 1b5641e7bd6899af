/*
 * Label print reply that returns an ItemNumber alongside the members of ServiceResponse.
 */
using System.Runtime.Serialization;

namespace OBDALIA.Mobile.ConnectionModels.Models.Areas.Print.Print
{
    [DataContract]
    public class PrintItemLabelsResponse : ServiceResponse
    {
        [DataMember]
        public string ItemNumber { get; set; }
    }
}
