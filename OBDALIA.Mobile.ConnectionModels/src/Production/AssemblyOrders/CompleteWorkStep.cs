/*
 * Defines the request and response for completing a work step identified by its assembly order
 * position key, with the outcome in WorkStepCompleted.
 */
using System.Runtime.Serialization;
using OBDALIA.Mobile.ConnectionModels;

namespace OBDALIA.Mobile.ConnectionModels.Models.Areas.Production.AssemblyOrders
{
    [DataContract]
    public class CompleteWorkStepRequest : ServiceRequest
    {
        [DataMember]
        public long AssemblyOrderPositionInx { get; set; }
    }

    [DataContract]
    public class CompleteWorkStepResponse : ServiceResponse
    {
        [DataMember]
        public bool WorkStepCompleted { get; set; }
    }
}
