/*
 * Entry direction for serial or lot numbers; Withdrawal, not None, is zero and the default.
 */
namespace OBDALIA.Mobile.ViewModels.Models.StockManagement.Availability
{
    public enum SerialOrLotEntryType
    {
        Withdrawal,
        Posting,
        None,
    }
}
