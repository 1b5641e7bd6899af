/*
 * Request asking whether the item with the given ItemNumber is an end product.
 */
namespace OBDALIA.Mobile.ConnectionModels.Models.Areas.MasterData.Items
{
    using System.Runtime.Serialization;

    [DataContract]
    public class GetIsEndProductRequest : ServiceRequest
    {
        [DataMember]
        public string ItemNumber { get; set; }
    }
}
