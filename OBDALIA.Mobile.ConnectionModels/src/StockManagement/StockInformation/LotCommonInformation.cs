/*
 * Serialized lot details: item and lot numbers, manufacturing and expiration dates, an info price
 * and an info text; the dates and the price are nullable, so they may be absent.
 */
namespace OBDALIA.Mobile.ConnectionModels.Models.Areas.StockManagement.StockInformation
{
    using System;
    using System.Runtime.Serialization;

    [DataContract]
    public class LotCommonInformation
    {
        [DataMember]
        public string ItemNumber { get; set; }

        [DataMember]
        public string LotNumber { get; set; }

        [DataMember]
        public DateTime? ManufacturingDate { get; set; }

        [DataMember]
        public DateTime? ExpirationDate { get; set; }

        [DataMember]
        public decimal? InfoPrice { get; set; }

        [DataMember]
        public string InfoText { get; set; }
    }
}
