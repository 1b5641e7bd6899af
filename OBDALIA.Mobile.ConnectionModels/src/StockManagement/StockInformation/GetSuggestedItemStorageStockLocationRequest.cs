/*
 * Data contract asking for a storage location for an item at a non-nullable stock number; it also
 * sends a suggested location name of its own.
 */
namespace OBDALIA.Mobile.ConnectionModels.Models.Areas.StockManagement.StockInformation
{
    using System.Runtime.Serialization;

    [DataContract]
    public class GetSuggestedItemStorageStockLocationRequest : ServiceRequest
    {
        [DataMember]
        public string ItemNumber { get; set; }

        [DataMember]
        public long StockNumber { get; set; }

        [DataMember]
        public string SuggestedStockLocationName { get; set; }
    }
}
