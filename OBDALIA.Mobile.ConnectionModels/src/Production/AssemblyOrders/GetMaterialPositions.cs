/*
 * Defines the query for a work step's material positions. The request takes the work step key. The
 * response returns AssemblyOrderPosition items with a nullable order key and a non-nullable
 * position key.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using OBDALIA.Mobile.ConnectionModels;

namespace OBDALIA.Mobile.ConnectionModels.Models.Areas.Production.AssemblyOrders
{
    [DataContract]
    public class GetMaterialPositionsRequest : ServiceRequest
    {
        [DataMember]
        public long WorkStepInx { get; set; }
    }

    [DataContract]
    public class GetMaterialPositionsResponse : ServiceResponse
    {
        [DataMember]
        public IList<AssemblyOrderPosition> Items { get; set; }

        [DataMember]
        public long? AssemblyOrderInx { get; set; }

        [DataMember]
        public long AssemblyOrderPositionInx { get; set; }
    }
}
