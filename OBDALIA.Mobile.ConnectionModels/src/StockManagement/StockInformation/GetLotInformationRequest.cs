/*
 * Data contract asking for lot details, identified by a lot number together with an item number.
 */
namespace OBDALIA.Mobile.ConnectionModels.Models.Areas.StockManagement.StockInformation
{
    using System.Runtime.Serialization;

    [DataContract]
    public class GetLotInformationRequest : ServiceRequest
    {
        [DataMember]
        public string LotNumber { get; set; }

        [DataMember]
        public string ItemNumber { get; set; }
    }
}
