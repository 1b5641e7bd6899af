/*
 * Six boolean item-request preferences, each an IPreference<bool> read through Value and written
 * through Set.
 */
namespace OBDALIA.Mobile.ViewModels.Interfaces
{
    public interface IPreferencesMasterDataItemRequest
    {
        IPreference<bool> ShowSupplierItemNumber { get; }

        IPreference<bool> ShowSupplierNameInsteadOfNumber { get; }

        IPreference<bool> ShowZeroStock { get; }

        IPreference<bool> AlwaysShowDefaultStockLocation { get; }

        /// <summary>
        /// Despite the name, this holds only a bool.
        /// </summary>
        IPreference<bool> DefaultActionAfterBarcodeScan { get; }

        IPreference<bool> OrderByLastLocationPosting { get; }
    }
}
