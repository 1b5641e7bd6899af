/*
 * Request sending a scanned item number to fetch that item's data.
 */
namespace OBDALIA.Mobile.ConnectionModels.Models.Areas.MasterData.Items
{
    using System.Runtime.Serialization;

    [DataContract]
    public class GetItemDataRequest : ServiceRequest
    {
        [DataMember]
        public string ScannedItemNumber { get; set; }
    }
}
