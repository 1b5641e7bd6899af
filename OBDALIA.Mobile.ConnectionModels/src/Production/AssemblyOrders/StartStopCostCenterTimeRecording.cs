/*
 * Defines start and stop requests for cost center time recording, each carrying one
 * CostCenterTimeRecordingData, and a shared base response that returns one. The start and stop
 * response types add nothing, so both have the same members and differ only by type.
 */
using System.Runtime.Serialization;
using OBDALIA.Mobile.ConnectionModels;

namespace OBDALIA.Mobile.ConnectionModels.Models.Areas.Production.AssemblyOrders
{
    [DataContract]
    public class StartCostCenterTimeRecordingRequest : ServiceRequest
    {
        [DataMember]
        public CostCenterTimeRecordingData CostCenterTimeRecording { get; set; }
    }

    [DataContract]
    public class StopCostCenterTimeRecordingRequest : ServiceRequest
    {
        [DataMember]
        public CostCenterTimeRecordingData CostCenterTimeRecording { get; set; }
    }

    /// <summary>
    /// Holds the time record returned by both start and stop, so code handling either response can
    /// work through this base type.
    /// </summary>
    [DataContract]
    public class CostCenterTimeRecordingResponse : ServiceResponse
    {
        [DataMember]
        public CostCenterTimeRecordingData CostCenterTimeRecording { get; set; }
    }

    [DataContract]
    public class StartCostCenterTimeRecordingResponse : CostCenterTimeRecordingResponse
    {
    }

    [DataContract]
    public class StopCostCenterTimeRecordingResponse : CostCenterTimeRecordingResponse
    {
    }
}
