/*
 * Defines the query for the work step after a given one. The request names the order and the
 * previous position, and the response returns the next step as an AssemblyOrderPosition.
 */
using System.Runtime.Serialization;
using OBDALIA.Mobile.ConnectionModels;

namespace OBDALIA.Mobile.ConnectionModels.Models.Areas.Production.AssemblyOrders
{
    [DataContract]
    public class GetNextWorkStepPositionRequest : ServiceRequest
    {
        [DataMember]
        public long AssemblyOrderInx { get; set; }

        [DataMember]
        public long PreviousAssemblyOrderPositionInx { get; set; }
    }

    [DataContract]
    public class GetNextWorkStepPositionResponse : ServiceResponse
    {
        [DataMember]
        public AssemblyOrderPosition WorkStepPosition { get; set; }
    }
}
