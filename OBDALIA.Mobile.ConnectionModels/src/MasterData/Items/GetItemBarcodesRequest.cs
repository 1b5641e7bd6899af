/*
 * Request for all barcodes recorded against the item with the given ItemNumber.
 */
namespace OBDALIA.Mobile.ConnectionModels.Models.Areas.MasterData.Items
{
    using System.Runtime.Serialization;

    [DataContract]
    public class GetItemBarcodesRequest : ServiceRequest
    {
        [DataMember]
        public string ItemNumber { get; set; }
    }
}
