/*
 * Defines the query for an assembly order's current work step. The request takes the order key and
 * the response returns that step as one AssemblyOrderPosition.
 */
using System.Runtime.Serialization;
using OBDALIA.Mobile.ConnectionModels;

namespace OBDALIA.Mobile.ConnectionModels.Models.Areas.Production.AssemblyOrders
{
    [DataContract]
    public class GetCurrentWorkStepPositionRequest : ServiceRequest
    {
        [DataMember]
        public long AssemblyOrderInx { get; set; }
    }

    [DataContract]
    public class GetCurrentWorkStepPositionResponse : ServiceResponse
    {
        [DataMember]
        public AssemblyOrderPosition WorkStepPosition { get; set; }
    }
}
