/*
 * Two boolean availability preferences, each read through Value and set through Set.
 */
namespace OBDALIA.Mobile.ViewModels.Interfaces
{
    public interface IPreferencesStockManagementAvailability
    {
        IPreference<bool> ShowSerialNumber { get; }

        IPreference<bool> ShowLotNumber { get; }
    }
}
