namespace OBDALIA.Mobile.ConnectionModels.Models.Areas.MasterData.Items.DTO
{
    using System.Runtime.Serialization;
    using OBDALIA.Mobile.Interfaces;

    /// <summary>
    /// One packaging unit of an item and what it holds. Null sizes or content mean unknown.
    /// </summary>
    [DataContract]
    public class ItemPackagingUnit : IPackagingUnit
    {
        [DataMember]
        public string ItemNumber { get; set; }

        [DataMember]
        public string PackagingUnit { get; set; }

        /// <summary>
        /// Quantity of the item one packaging unit holds.
        /// </summary>
        [DataMember]
        public decimal? Content { get; set; }

        [DataMember]
        public decimal? Length { get; set; }

        [DataMember]
        public decimal? Width { get; set; }

        [DataMember]
        public decimal? Depth { get; set; }
    }
}
