/*
 * Serialized request to check a target stock location for an item at an optional stock. It sends
 * the suggested location beside the target, an IgnoreSuggestedStockLocationReason, and a
 * LogBookEntry in SuccessLogBookEntry.
 */
namespace OBDALIA.Mobile.ConnectionModels.Models.Areas.StockManagement.StockInformation
{
    using Common;
    using System.Runtime.Serialization;

    [DataContract]
    public class CheckStorageStockLocationRequest : ServiceRequest
    {
        [DataMember]
        public string ItemNumber { get; set; }

        [DataMember]
        public long? StockNumber { get; set; }

        [DataMember]
        public string TargetStockLocationName { get; set; }

        [DataMember]
        public string SuggestedStockLocationName { get; set; }

        [DataMember]
        public IgnoreSuggestedStockLocationReason IgnoreSuggestedStockLocationReason { get; set; }

        [DataMember]
        public LogBookEntry SuccessLogBookEntry { get; set; }
    }
}
