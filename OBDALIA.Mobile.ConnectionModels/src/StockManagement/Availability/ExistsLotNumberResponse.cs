/*
 * Data contract reply whose single IsAvailable flag answers the lot number query.
 */
namespace OBDALIA.Mobile.ConnectionModels.Models.Areas.StockManagement.Availability
{
    using System.Runtime.Serialization;

    [DataContract]
    public class ExistsLotNumberResponse : ServiceResponse
    {
        [DataMember]
        public bool IsAvailable { get; set; }
    }
}
