/*
 * Reply to setting an assembly order position comment, with CommentSaved reporting the outcome.
 */
using System.Runtime.Serialization;

namespace OBDALIA.Mobile.ConnectionModels.Models.Areas.Production.AssemblyOrders
{

    [DataContract]
    public class SetAssemblyOrderPositionCommentResponse : ServiceResponse
    {
        [DataMember]
        public bool CommentSaved { get; set; }
    }
}
