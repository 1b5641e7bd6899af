/*
 * Holds one cost center time record: a from/to time span, both nullable so either end may be
 * missing, plus order, cost center and employee keys. The start and stop requests and their
 * responses all carry it.
 */
using System;
using System.Runtime.Serialization;
using OBDALIA.Mobile.ConnectionModels;

namespace OBDALIA.Mobile.ConnectionModels.Models.Areas.Production.AssemblyOrders
{
    public class CostCenterTimeRecordingData
    {
        [DataMember]
        public DateTime? ToDateTime { get; set; }

        [DataMember]
        public DateTime? FromDateTime { get; set; }

        [DataMember]
        public long AssemblyOrderIndex { get; set; }

        [DataMember]
        public long CostCenterNumber { get; set; }

        [DataMember]
        public long EmployeeNumber { get; set; }
    }
}
