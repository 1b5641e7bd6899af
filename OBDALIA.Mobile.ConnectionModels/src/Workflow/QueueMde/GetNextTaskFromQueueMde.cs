/*
 * Contracts for pulling the next task from a queue. The request passes a pickup-order property
 * string, and the response returns one QueueMdeTask, which may be null. QueueMdeTask has no
 * DataContract attribute, so the data contract serializer handles it through its public read/write
 * properties.
 */
using System;
using System.Runtime.Serialization;

namespace OBDALIA.Mobile.ConnectionModels.Models.Areas.Workflow.QueueMde
{
    [DataContract]
    public class GetNextTaskFromQueueMdeRequest : ServiceRequest
    {
        [DataMember]
        public string PickupOrderProperty { get; set; }
    }

    [DataContract]
    public class GetNextTaskFromQueueMdeResponse : ServiceResponse
    {
        [DataMember]
        public QueueMdeTask Task { get; set; }
    }

    /// <summary>
    /// Most fields are nullable so they can be absent. IsFinished is a flag separate from
    /// TaskFinishedDate, and this type does not keep the two in step.
    /// </summary>
    public class QueueMdeTask
    {
        public long? Inx { get; set; }

        public string TaskDescription { get; set; }

        public QueueMdeDocumentTypes TaskType { get; set; }

        public DateTime? TaskFinishedDate { get; set; }

        public DateTime? TaskStartDate { get; set; }

        public QueueMdeTaskProgressingStatus ProgressingStatus { get; set; }

        public bool IsFinished { get; set; }

        public string ProgressingUser { get; set; }

        public string ItemNumber { get; set; }

        public long? DocumentInx { get; set; }

        public long? DocumentNumber { get; set; }

        public long? StockNumber { get; set; }

        public long? StockLocationNumber { get; set; }

        public long? OrgUnit { get; set; }

        public int? Priority { get; set; }

        public int? RowNumber { get; set; }

        public DateTime? CreationDate { get; set; }
    }
}
