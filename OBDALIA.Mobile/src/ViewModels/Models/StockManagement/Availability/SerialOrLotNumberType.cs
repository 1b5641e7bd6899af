/*
 * Tells serial numbers from lot numbers; SerialNumber is the default.
 */
namespace OBDALIA.Mobile.ViewModels.Models.StockManagement.Availability
{
    public enum SerialOrLotNumberType
    {
        SerialNumber,
        LotNumber,
    }
}
