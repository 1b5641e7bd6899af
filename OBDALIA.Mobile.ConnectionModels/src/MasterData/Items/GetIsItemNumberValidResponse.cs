/*
 * Reply to GetIsItemNumberValidRequest; ItemNumberValid stays false unless the service sets it.
 */
namespace OBDALIA.Mobile.ConnectionModels.Models.Areas.MasterData.Items
{
    using System.Runtime.Serialization;

    [DataContract]
    public class GetIsItemNumberValidResponse : ServiceResponse
    {
        [DataMember]
        public bool ItemNumberValid { get; set; }
    }
}
