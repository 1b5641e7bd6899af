/*
 * One step item of an assembly order work sequence: its position, item, quantity, reference,
 * serial and lot, description, and links to the next and previous positions and to the assembly
 * order position. NextPosition and PrevPosition are nullable, so a step can have no neighbour on
 * either side.
 */
using System.Runtime.Serialization;

namespace OBDALIA.Mobile.ConnectionModels.Models.Areas.Production.AssemblyOrders
{
    public class WorkStepItem
    {
        [DataMember]
        public long? Position { get; set; }

        [DataMember]
        public string ItemNumber { get; set; }

        [DataMember]
        public decimal Quantity { get; set; }

        [DataMember]
        public string Reference { get; set; }

        [DataMember]
        public string SerialNumber { get; set; }

        [DataMember]
        public string LotNumber { get; set; }

        [DataMember]
        public long? NextPosition { get; set; }

        [DataMember]
        public long? PrevPosition { get; set; }

        [DataMember]
        public long? AssemblyOrderPosInx { get; set; }

        [DataMember]
        public string Description { get; set; }

        [DataMember]
        public decimal? AgInx { get; set; }
    }
}
