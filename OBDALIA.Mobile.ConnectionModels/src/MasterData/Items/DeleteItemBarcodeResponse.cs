/*
 * Reply to a barcode deletion whose only added member is a Successful flag, false unless set.
 */
namespace OBDALIA.Mobile.ConnectionModels.Models.Areas.MasterData.Items
{
    using System.Runtime.Serialization;

    [DataContract]
    public class DeleteItemBarcodeResponse : ServiceResponse
    {
        [DataMember]
        public bool Successful { get; set; }
    }
}
