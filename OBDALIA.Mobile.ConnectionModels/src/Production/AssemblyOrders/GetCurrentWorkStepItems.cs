/*
 * Defines the query for the items of a work step. The request names the step, can narrow it to a
 * production line and can ask for consumption items. The response lists WorkStepItem entries
 * together with their order and position keys.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using OBDALIA.Mobile.ConnectionModels;

namespace OBDALIA.Mobile.ConnectionModels.Models.Areas.Production.AssemblyOrders
{
    [DataContract]
    public class GetCurrentWorkStepItemsRequest : ServiceRequest
    {
        [DataMember]
        public long WorkStepInx { get; set; }

        [DataMember]
        public bool WantConsumptionItems { get; set; }

		[DataMember]
		public long? ProductionLineInx { get; set; }
	}

    [DataContract]
    public class GetCurrentWorkStepItemsResponse : ServiceResponse
    {
        [DataMember]
        public List<WorkStepItem> Items { get; set; }

        [DataMember]
        public long AssemblyOrderInx { get; set; }

        [DataMember]
        public long AssemblyOrderPositionInx { get; set; }
    }
}
