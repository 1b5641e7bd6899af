namespace OBDALIA.Mobile.ConnectionModels.Models.Areas.MasterData.Items
{
    using System.Runtime.Serialization;

    /// <summary>
    /// Links a barcode to an item for a supplier.
    /// </summary>
    [DataContract]
    public class AddItemBarcodeRequest : ServiceRequest
    {
        [DataMember]
        public string ItemNumber { get; set; }

        /// <summary>
        /// Required.
        /// </summary>
        [DataMember]
        public string Barcode { get; set; }
        
        /// <summary>
        /// Optional. Calculate factor if the supplied unit already exists.
        /// </summary>
        [DataMember]
        public string QuantityUnit { get; set; }

        /// <summary>
        /// Required.
        /// </summary>
        [DataMember]
        public long? SupplierNumber { get; set; }
    }
}
