/*
 * Reply to GetItemBarcodesRequest: the item's ItemBarcode entries plus supplier numbers, quantity
 * units and a supplier map.
 */
namespace OBDALIA.Mobile.ConnectionModels.Models.Areas.MasterData.Items
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using OBDALIA.Mobile.ConnectionModels.Models.Areas.MasterData.Items.DTO;

    [DataContract]
    public class GetItemBarcodesResponse : ServiceResponse
    {
        [DataMember]
        public List<ItemBarcode> Barcodes { get; set; }

        [DataMember]
        public List<long> ItemSupplierNumbers { get; set; }

        [DataMember]
        public List<string> ItemQuantityUnits { get; set; }

        /// <summary>
        /// Keyed by supplier number, the same long type as ItemSupplierNumbers, with one string per
        /// supplier.
        /// </summary>
        [DataMember]
        public Dictionary<long, string> ItemSuppliers { get; set; }
    }
}
