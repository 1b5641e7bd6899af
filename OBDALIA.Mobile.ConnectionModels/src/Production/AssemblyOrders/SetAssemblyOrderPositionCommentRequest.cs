/*
 * Defines the request that sets the comment text of an assembly order position; this file declares
 * only the request.
 */
using System.Runtime.Serialization;
using OBDALIA.Mobile.ConnectionModels;

namespace OBDALIA.Mobile.ConnectionModels.Models.Areas.Production.AssemblyOrders
{
    [DataContract]
    public class SetAssemblyOrderPositionCommentRequest : ServiceRequest
    {
        [DataMember]
        public long AssemblyOrderPositionInx { get; set; }

        [DataMember]
        public string Text { get; set; }
    }
}
