namespace OBDALIA.Mobile.ConnectionModels.Models.Areas.MasterData.Items
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    /// <summary>
    /// Searches items by barcode, by item number or by filter; each part is optional.
    /// </summary>
    [DataContract]
    public class SearchItemsRequest : ServiceRequest
    {
        [DataMember]
        public string Barcode { get; set; }

        [DataMember]
        public string ItemNumber { get; set; }

        /// <summary>
        /// Every entry must hold for an item to be found.
        /// </summary>
        [DataMember]
        public List<ComparisonQuery<SearchItemsFilterKey>> Filter { get; set; }
    }
}
