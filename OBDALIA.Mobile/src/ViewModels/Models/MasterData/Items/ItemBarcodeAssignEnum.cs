/*
 * Numbering starts at 1, so the default zero matches no defined member.
 */
namespace OBDALIA.Mobile.ViewModels.Models.MasterData.Items
{
    public enum ItemBarcodeAssignEnum
    {
        ItemMasterData = 1,
        DifferentQuantityUnit,
        SupplierItemMasterData,
    }
}
