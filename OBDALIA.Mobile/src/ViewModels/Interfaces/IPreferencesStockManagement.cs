/*
 * Stock-management preference group, holding only the availability settings.
 */
namespace OBDALIA.Mobile.ViewModels.Interfaces
{
    public interface IPreferencesStockManagement
    {
        IPreferencesStockManagementAvailability Availability { get; }
    }
}
