/*
 * Request for the packaging units defined for the item with the given ItemNumber.
 */
namespace OBDALIA.Mobile.ConnectionModels.Models.Areas.MasterData.Items
{
    using System.Runtime.Serialization;

    [DataContract]
    public class GetPackagingUnitsRequest : ServiceRequest
    {
        [DataMember]
        public string ItemNumber { get; set; }
    }
}
