/*
 * Data contract reply whose single IsAvailable flag answers the serial number query.
 */
namespace OBDALIA.Mobile.ConnectionModels.Models.Areas.StockManagement.Availability
{
    using System.Runtime.Serialization;

    [DataContract]
    public class ExistsSerialNumberResponse : ServiceResponse
    {
        [DataMember]
        public bool IsAvailable { get; set; }
    }
}
