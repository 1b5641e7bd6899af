/*
 * Serialized request naming an assembly order by number with one ProducedItem and a flag asking to
 * finish the order.
 */
namespace OBDALIA.Mobile.ConnectionModels.Models.Areas.Production.AssemblyOrders
{
    using System.Runtime.Serialization;

    [DataContract]
    public class AddProductionRequest : ServiceRequest
    {
        [DataMember]
        public string AssemblyOrderNumber { get; set; }

        [DataMember]
        public bool FinishAssemblyOrder { get; set; }

        [DataMember]
        public ProducedItem ProducedItem { get; set; }
    }
}
