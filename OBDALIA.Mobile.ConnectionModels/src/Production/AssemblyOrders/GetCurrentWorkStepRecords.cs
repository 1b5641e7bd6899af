/*
 * Defines the query for a work step's records. NextEmptyPositionOnly asks for only the next empty
 * record instead of all of them. The response returns the records with their order and position
 * keys.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using OBDALIA.Mobile.ConnectionModels;

namespace OBDALIA.Mobile.ConnectionModels.Models.Areas.Production.AssemblyOrders
{
    [DataContract]
    public class GetCurrentWorkStepRecordsRequest : ServiceRequest
    {
        [DataMember]
        public long WorkStepInx { get; set; }

        [DataMember]
        public bool NextEmptyPositionOnly { get; set; }
    }

    [DataContract]
    public class GetCurrentWorkStepRecordsResponse : ServiceResponse
    {
        [DataMember]
        public List<WorkStepRecord> Records { get; set; }

        [DataMember]
        public long AssemblyOrderInx { get; set; }

        [DataMember]
        public long AssemblyOrderPositionInx { get; set; }

        /// <summary>
        /// A single serial number string sent alongside the record list.
        /// </summary>
        [DataMember]
        public string Seriennummer { get; set; }
    }
}
