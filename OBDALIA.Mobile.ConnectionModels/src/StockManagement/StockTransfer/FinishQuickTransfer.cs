using System.Runtime.Serialization;

namespace OBDALIA.Mobile.ConnectionModels.Models.Areas.StockManagement.StockTransfer
{
    /// <summary>
    /// Finish quick transfer to another storage location
    /// </summary>
    [DataContract]
    public class FinishQuickTransferRequest : ServiceRequest
    {
        /// <summary>
        /// Note number for quick transfer
        /// </summary>
        [DataMember]
        public long? StockTransferNoteNumber { get; set; }

        /// <summary>
        /// Number of target stock
        /// </summary>
        [DataMember]
        public long? TargetStockNumber { get; set; }

        /// <summary>
        /// Name of target stock location
        /// </summary>
        [DataMember]
        public string TargetStockLocationName { get; set; }
    }

    /// <summary>
    /// Carries only the inherited status and messages.
    /// </summary>
    [DataContract]
    public class FinishQuickTransferResponse : ServiceResponse
    {
    }
}
