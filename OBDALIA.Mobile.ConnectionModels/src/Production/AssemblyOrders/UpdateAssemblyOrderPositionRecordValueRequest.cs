/*
 * Request and reply pair that sets a string Value on the record identified by Inx; the reply
 * reports Success. Inx is non-nullable, so an unset Inx is sent as 0.
 */
using System.Runtime.Serialization;

namespace OBDALIA.Mobile.ConnectionModels.Models.Areas.Production.AssemblyOrders
{
    [DataContract]
    public class UpdateAssemblyOrderPositionRecordValueRequest : ServiceRequest
    {
        [DataMember]
        public long Inx { get; set; }

        [DataMember]
        public string Value { get; set; }
    }

    [DataContract]
    public class UpdateAssemblyOrderPositionRecordValueResponse : ServiceResponse
    {
        [DataMember]
        public bool Success { get; set; }
    }
}
