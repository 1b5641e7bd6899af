/*
 * Holds one measured line of an item and lot: four dimension values, delivery, stock and sales
 * quantities, a dimension type and text, and a sales quantity factor. The numeric values are
 * nullable so an absent measurement stays null. SalesQuantityFactor is the exception: it starts at
 * 1 and its setter never stores zero.
 */
namespace OBDALIA.Mobile.ConnectionModels.Models.Areas.MasterData.Items
{
    using System.Runtime.Serialization;

    public class Measurement
    {
        [DataMember]
        public long? Inx { get; set; }

        [DataMember]
        public long? Aposinx { get; set; }

        [DataMember]
        public string LotNumber { get; set; }

        [DataMember]
        public string ItemNumber { get; set; }

        [DataMember]
        public decimal? Width { get; set; }

        [DataMember]
        public decimal? Thickness { get; set; }

        [DataMember]
        public decimal? Diameter { get; set; }

        [DataMember]
        public decimal? Length { get; set; }

        /// <summary>
        /// TABL.Quantity
        /// </summary>
        [DataMember]
        public decimal? DeliveryQuantity { get; set; }

        /// <summary>
        /// TABL.stockquantity (2012)
        /// </summary>
        [DataMember]
        public decimal? StockQuantity { get; set; }

        [DataMember]
        public DimensionType DimensionType { get; set; }

        /// <summary>
        /// TABL.SalesQuantity
        /// </summary>
        [DataMember]
        public decimal? SalesQuantity { get; set; }

        /// <summary>
        /// Starts at 1, so a Measurement whose factor is never assigned still reads 1.
        /// </summary>
        private decimal _SalesQuantityFactor = 1;

        /// <summary>
        /// TABL.SalesQuantityFactor
        /// </summary>
        
        [DataMember]
        public decimal SalesQuantityFactor
        {
            get
            {
                return _SalesQuantityFactor;
            }
            set
            {
                // Zero is replaced by 1. Setting 0 reads back 1, setting 2.5 reads back 2.5, and
                // negative values are stored as given.
                if (value == 0)
                    _SalesQuantityFactor = 1;
                else
                    _SalesQuantityFactor = value;
            }
        }

        /// <summary>
        /// TABL.Dimension
        /// </summary>
        [DataMember]
        public string Dimension { get; set; }
    }
}
