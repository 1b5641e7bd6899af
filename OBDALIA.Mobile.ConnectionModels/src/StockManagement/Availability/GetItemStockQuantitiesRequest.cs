/*
 * Data contract asking for stock quantities of one item, given by its item number.
 */
namespace OBDALIA.Mobile.ConnectionModels.Models.Areas.StockManagement.Availability
{
    using System.Runtime.Serialization;

    [DataContract]
    public class GetItemStockQuantitiesRequest : ServiceRequest
    {
        [DataMember]
        public string ItemNumber { get; set; }
    }
}
