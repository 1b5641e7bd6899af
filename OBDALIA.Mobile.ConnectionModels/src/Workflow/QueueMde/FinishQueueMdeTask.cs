/*
 * Contracts for finishing a queued task identified by TaskInx; the response carries only status
 * and messages.
 */
using System.Runtime.Serialization;

namespace OBDALIA.Mobile.ConnectionModels.Models.Areas.Workflow.QueueMde
{
    [DataContract]
    public class FinishQueueMdeTaskRequest : ServiceRequest
    {
        [DataMember]
        public long? TaskInx { get; set; }
    }

    [DataContract]
    public class FinishQueueMdeTaskResponse : ServiceResponse
    {
    }
}
