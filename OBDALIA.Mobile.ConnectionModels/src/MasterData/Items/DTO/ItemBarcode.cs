namespace OBDALIA.Mobile.ConnectionModels.Models.Areas.MasterData.Items.DTO
{
    using System.Runtime.Serialization;

    /// <summary>
    /// One barcode of an item. Inx is the index DeleteItemBarcodeRequest refers to.
    /// </summary>
    [DataContract]
    public class ItemBarcode
    {
        [DataMember]
        public long? Inx { get; set; }

        [DataMember]
        public string ItemNumber { get; set; }

        [DataMember]
        public string Barcode { get; set; }

        [DataMember]
        public string QuantityUnit { get; set; }

        /// <summary>
        /// Null when the barcode belongs to no supplier.
        /// </summary>
        [DataMember]
        public long? SupplierNumber { get; set; }
    }
}
