/*
 * Reply to AddItemBarcodeRequest, adding only a list of item-number strings to the ServiceResponse
 * members.
 */
namespace OBDALIA.Mobile.ConnectionModels.Models.Areas.MasterData.Items
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    [DataContract]
    public class AddItemBarcodeResponse : ServiceResponse
    {
        [DataMember]
        public List<string> AlreadyAssignedItemNumbers { get; set; }
    }
}
