/*
 * Request for the next delivery proposal, scoped by a profile number and an employee number, both
 * nullable.
 */
namespace OBDALIA.Mobile.ConnectionModels.Models.Areas.OrderProcessing.Consignment
{
    using System.Runtime.Serialization;

    [DataContract]
    public class GetNextDeliveryProposalRequest : ServiceRequest
    {
        [DataMember]
        public long? ProfileNumber { get; set; }

        [DataMember]
        public long? EmployeeNumber { get; set; }
    }
}
