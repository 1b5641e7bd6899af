/*
 * Serialized reply with an optional production position index, a flag for whether the assembly
 * order is finished, and a list of AdditionalConsumptionItem entries that stays null unless
 * filled.
 */
namespace OBDALIA.Mobile.ConnectionModels.Models.Areas.Production.AssemblyOrders
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    [DataContract]
    public class AddProductionConsumptionResponse : ServiceResponse
    {
        [DataMember]
        public long? ProductionPosInx { get; set; }

        [DataMember]
        public bool IsAssemblyOrderFinished { get; set; }

        [DataMember]
        public List<AdditionalConsumptionItem> AdditionalConsumptionItems { get; set; }
    }
}
