/*
 * One item line of PrintItemLabelsRequest, naming the item, stock, location, serial or lot, label
 * count, document position, packaging unit and content quantity.
 */
using System.Runtime.Serialization;

namespace OBDALIA.Mobile.ConnectionModels.Models.Areas.Print.Print
{
    public class PrintItemLabelsItem
    {
        [DataMember]
        public string ItemNumber { get; set; }

        [DataMember]
        public long? StockNumber { get; set; }

        [DataMember]
        public string StockLocationName { get; set; }

        [DataMember]
        public string SerialNumber { get; set; }

        [DataMember]
        public string LotNumber { get; set; }

        [DataMember]
        public int? CountLabels { get; set; }

        [DataMember]
        public long? DocumentPosInx { get; set; }

        [DataMember]
        public string PackagingUnit { get; set; }

        [DataMember]
        public decimal? ContentQuantity { get; set; }

        /// <summary>
        /// StockNumberSpecified and CountLabelsSpecified carry no [DataMember] and pair by name
        /// with StockNumber and CountLabels; both are plain flags that default to false.
        /// </summary>
        public bool StockNumberSpecified { get; set; }

        public bool CountLabelsSpecified { get; set; }
    }
}
