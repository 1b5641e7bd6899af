/*
 * Reply to GetItemDataRequest wrapping a single ItemData DTO, which is null when the service
 * leaves it unset.
 */
namespace OBDALIA.Mobile.ConnectionModels.Models.Areas.MasterData.Items
{
    using System.Runtime.Serialization;
    using OBDALIA.Mobile.ConnectionModels.Models.Areas.MasterData.Items.DTO;

    [DataContract]
    public class GetItemDataResponse : ServiceResponse
    {
        [DataMember]
        public ItemData ItemData { get; set; }
    }
}
