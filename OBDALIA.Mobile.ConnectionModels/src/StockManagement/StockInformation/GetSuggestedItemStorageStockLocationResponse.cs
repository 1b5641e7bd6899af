/*
 * Reply with a single suggested stock location name as a string.
 */
namespace OBDALIA.Mobile.ConnectionModels.Models.Areas.StockManagement.StockInformation
{
    using System.Runtime.Serialization;

    [DataContract]
    public class GetSuggestedItemStorageStockLocationResponse : ServiceResponse
    {
        [DataMember]
        public string SuggestedStockLocationName { get; set; }
    }
}
