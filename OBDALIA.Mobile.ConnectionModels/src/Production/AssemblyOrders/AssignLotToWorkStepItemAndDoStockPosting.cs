/*
 * Defines the request and response for assigning a lot number to a work-step item and posting
 * stock. The request names the position, item, lot and a required decimal quantity, and the
 * response reports IsDone.
 */
using System.Runtime.Serialization;
using OBDALIA.Mobile.ConnectionModels;

namespace OBDALIA.Mobile.ConnectionModels.Models.Areas.Production.AssemblyOrders
{
    [DataContract]
    public class AssignLotToWorkStepItemAndDoStockPostingRequest : ServiceRequest
    {
        [DataMember]
        public long AssemblyOrderPositionInx { get; set; }

        [DataMember]
        public string ItemNumber { get; set; }

        [DataMember]
        public string LotNumber { get; set; }

        [DataMember]
        public decimal Quantity { get; set; }
    }

    [DataContract]
    public class AssignLotToWorkStepItemAndDoStockPostingResponse : ServiceResponse
    {
        [DataMember]
        public bool IsDone { get; set; }
    }
}
