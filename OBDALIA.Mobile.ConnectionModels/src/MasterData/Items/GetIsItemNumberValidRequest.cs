/*
 * Request sending a scanned item number as raw text so its validity can be checked.
 */
namespace OBDALIA.Mobile.ConnectionModels.Models.Areas.MasterData.Items
{
    using System.Runtime.Serialization;

    [DataContract]
    public class GetIsItemNumberValidRequest : ServiceRequest
    {
        [DataMember]
        public string ScannedItemNumber { get; set; }
    }
}
