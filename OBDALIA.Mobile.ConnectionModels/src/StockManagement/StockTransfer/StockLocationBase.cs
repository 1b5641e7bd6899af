using System.Runtime.Serialization;

namespace OBDALIA.Mobile.ConnectionModels.Models.Areas.StockManagement.StockTransfer
{
    /// <summary>
    /// A stock location, named by its stock number and location name.
    /// </summary>
    [DataContract]
    public class StockLocationBase
    {
        [DataMember]
        public long? StockNumber { get; set; }

        [DataMember]
        public string StockLocationName { get; set; }
    }
}
