/*
 * One work step record with Inx, Position, an Ok flag, the Kriterium and Wert strings and a
 * numeric Typ. NextPosition and PrevPosition link records the same way WorkStepItem links its
 * items.
 */
using System.Runtime.Serialization;

namespace OBDALIA.Mobile.ConnectionModels.Models.Areas.Production.AssemblyOrders
{
    public class WorkStepRecord
    {
        [DataMember]
        public long Inx { get; set; }

        [DataMember]
        public long Position { get; set; }

        [DataMember]
        public bool Ok { get; set; }

        [DataMember]
        public string Kriterium { get; set; }

        [DataMember]
        public string Wert { get; set; }

        [DataMember]
        public long? NextPosition { get; set; }

        [DataMember]
        public long? PrevPosition { get; set; }

        [DataMember]
        public long Typ { get; set; }
    }
}
