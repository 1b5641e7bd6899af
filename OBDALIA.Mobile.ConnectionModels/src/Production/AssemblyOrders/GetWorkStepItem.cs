/*
 * Defines the lookup of one work-step item by its assembly order position key, returned as an
 * AssemblyOrderPosition.
 */
using System.Runtime.Serialization;
using OBDALIA.Mobile.ConnectionModels;

namespace OBDALIA.Mobile.ConnectionModels.Models.Areas.Production.AssemblyOrders
{
    [DataContract]
    public class GetWorkStepItemRequest : ServiceRequest
    {
        [DataMember]
        public long AssemblyOrderPositionInx { get; set; }
    }

    [DataContract]
    public class GetWorkStepItemResponse : ServiceResponse
    {
        [DataMember]
        public AssemblyOrderPosition Item { get; set; }
    }
}
