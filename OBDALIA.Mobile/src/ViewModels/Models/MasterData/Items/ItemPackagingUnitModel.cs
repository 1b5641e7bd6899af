using OBDALIA.Mobile.Interfaces;

namespace OBDALIA.Mobile.ViewModels.Models.MasterData.Items
{
    /// <summary>
    /// One packaging unit of an item, filled by name from the ItemPackagingUnit DTO. Null sizes or
    /// content mean unknown.
    /// </summary>
    public class ItemPackagingUnitModel : IPackagingUnit
    {
        public string ItemNumber { get; set; }

        public string PackagingUnit { get; set; }

        /// <summary>
        /// Quantity of the item one packaging unit holds.
        /// </summary>
        public decimal? Content { get; set; }

        public decimal? Length { get; set; }

        public decimal? Width { get; set; }

        public decimal? Depth { get; set; }
    }
}
