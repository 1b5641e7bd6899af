/*
 * Defines the query for a work step's not yet consumed material positions. It has the same shape
 * as the material-positions query: a work step key goes in, and a position list, a nullable order
 * key and a position key come back.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using OBDALIA.Mobile.ConnectionModels;

namespace OBDALIA.Mobile.ConnectionModels.Models.Areas.Production.AssemblyOrders
{
    [DataContract]
    public class GetUnconsumptedMaterialPositionsRequest : ServiceRequest
    {
        [DataMember]
        public long WorkStepInx { get; set; }
    }

    [DataContract]
    public class GetUnconsumptedMaterialPositionsResponse : ServiceResponse
    {
        [DataMember]
        public IList<AssemblyOrderPosition> Items { get; set; }

        [DataMember]
        public long? AssemblyOrderInx { get; set; }

        [DataMember]
        public long AssemblyOrderPositionInx { get; set; }
    }
}
