/*
 * Defines the request and response for an assembly order's production lines. The request takes the
 * order key and the response returns the lines as an array of AssemblyOrderPosition.
 */
using System.Runtime.Serialization;
using OBDALIA.Mobile.ConnectionModels;

namespace OBDALIA.Mobile.ConnectionModels.Models.Areas.Production.AssemblyOrders
{
    [DataContract]
    public class GetAssemblyOrderProductionLinesRequest : ServiceRequest
    {
        [DataMember]
        public long AssemblyOrderInx { get; set; }
    }

    [DataContract]
    public class GetAssemblyOrderProductionLinesResponse : ServiceResponse
    {
        [DataMember]
        public AssemblyOrderPosition[] AssemblyOrderPositions { get; set; }
    }
}
