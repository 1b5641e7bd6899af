/*
 * Reply whose IsEndProduct flag answers GetIsEndProductRequest; it reads false when never set.
 */
namespace OBDALIA.Mobile.ConnectionModels.Models.Areas.MasterData.Items
{
    using System.Runtime.Serialization;

    [DataContract]
    public class GetIsEndProductResponse : ServiceResponse
    {
        [DataMember]
        public bool IsEndProduct { get; set; }
    }
}
