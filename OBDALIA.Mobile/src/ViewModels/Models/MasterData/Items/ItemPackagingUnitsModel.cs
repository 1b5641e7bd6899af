using System.Collections.Generic;

namespace OBDALIA.Mobile.ViewModels.Models.MasterData.Items
{
    /// <summary>
    /// The packaging units of one item.
    /// </summary>
    public class ItemPackagingUnitsModel
    {
        public string ItemNumber { get; set; }

        public List<ItemPackagingUnitModel> PackagingUnits { get; set; }
    }
}
