/*
 * Request naming one barcode entry to delete by its nullable Inx value.
 */
namespace OBDALIA.Mobile.ConnectionModels.Models.Areas.MasterData.Items
{
    using System.Runtime.Serialization;

    [DataContract]
    public class DeleteItemBarcodeRequest : ServiceRequest
    {
        [DataMember]
        public long? Inx { get; set; }
    }
}
