/*
 * Groups six boolean home preferences, each an IPreference<bool> that is read through Value and
 * changed through Set.
 */
namespace OBDALIA.Mobile.ViewModels.Interfaces
{
    public interface IPreferencesHome
    {
        IPreference<bool> ShowProductionAssemblyOrders { get; }

        IPreference<bool> ShowBookings { get; }

        IPreference<bool> ShowConsignment { get; }

        IPreference<bool> ShowCollectiveStockTransfer { get; }

        IPreference<bool> ShowGoodsReceived { get; }

        IPreference<bool> ShowBasket { get; }
    }
}
