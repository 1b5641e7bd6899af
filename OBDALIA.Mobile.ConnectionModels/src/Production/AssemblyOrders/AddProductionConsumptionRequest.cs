/*
 * Serialized request that carries an assembly order number and a ProducedItem, three booleans and
 * an optional cost center; only members marked DataMember belong to the data contract.
 */
namespace OBDALIA.Mobile.ConnectionModels.Models.Areas.Production.AssemblyOrders
{
    using System.Runtime.Serialization;

    [DataContract]
    public class AddProductionConsumptionRequest : ServiceRequest
    {
        [DataMember]
        public string AssemblyOrderNumber { get; set; }

        [DataMember]
        public ProducedItem ProducedItem { get; set; }

        [DataMember]
        public bool AutoFinishAssemblyOrder { get; set; }

        [DataMember]
        public bool WithTargetActualBookingOnFinish { get; set; }

        [DataMember]
        public long? DeliveryNoteCostCenter { get; set; }

        [DataMember]
        public bool SupportsAdditionalConsumptionItems { get; set; }
    }
}
