/*
 * Reply holding the item's ItemPackagingUnit entries.
 */
namespace OBDALIA.Mobile.ConnectionModels.Models.Areas.MasterData.Items
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using OBDALIA.Mobile.ConnectionModels.Models.Areas.MasterData.Items.DTO;

    [DataContract]
    public class GetPackagingUnitsResponse : ServiceResponse
    {
        /// <summary>
        /// Without a Name on [DataMember], this lowercase name is also the serialized name, so
        /// renaming it breaks the contract.
        /// </summary>
        [DataMember]
        public List<ItemPackagingUnit> packagingUnits { get; set; }
    }
}
