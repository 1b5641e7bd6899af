/*
 * Defines the request and response for assigning a serial number to a work-step item and posting
 * stock. Unlike the lot variant, Quantity is nullable here, so a caller may leave it out.
 */
using System.Runtime.Serialization;
using OBDALIA.Mobile.ConnectionModels;

namespace OBDALIA.Mobile.ConnectionModels.Models.Areas.Production.AssemblyOrders
{
    [DataContract]
    public class AssignSerialToWorkStepItemAndDoStockPostingRequest : ServiceRequest
    {
        [DataMember]
        public long AssemblyOrderPositionInx { get; set; }

        [DataMember]
        public string ItemNumber { get; set; }

        [DataMember]
        public string SerialNumber { get; set; }

		[DataMember]
		public decimal? Quantity { get; set; }
	}

    [DataContract]
    public class AssignSerialToWorkStepItemAndDoStockPostingResponse : ServiceResponse
    {
        [DataMember]
        public bool IsDone { get; set; }
    }
}
