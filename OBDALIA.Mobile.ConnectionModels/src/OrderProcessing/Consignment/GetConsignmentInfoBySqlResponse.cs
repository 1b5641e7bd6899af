/*
 * Reply carrying a single InfoText string, which is null when the service sets nothing.
 */
namespace OBDALIA.Mobile.ConnectionModels.Models.Areas.OrderProcessing.Consignment
{
    using System.Runtime.Serialization;

    [DataContract]
    public class GetConsignmentInfoBySqlResponse : ServiceResponse
    {
        [DataMember]
        public string InfoText { get; set; }
    }
}
