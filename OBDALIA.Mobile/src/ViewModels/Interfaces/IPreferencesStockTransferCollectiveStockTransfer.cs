/*
 * Five boolean collective-stock-transfer preferences; as elsewhere in the tree, each is an
 * IPreference<bool> read through Value and changed through Set.
 */
namespace OBDALIA.Mobile.ViewModels.Interfaces
{
    public interface IPreferencesStockTransferCollectiveStockTransfer
    {
        IPreference<bool> ShowTransferredItems { get; }

        IPreference<bool> AllowEditSourceStockNumber { get; }

        IPreference<bool> AllowEditTargetStockNumber { get; }

        IPreference<bool> ForceEditQuantityOnNeitherSerialNorLot { get; }

        IPreference<bool> ShowZenrabexSpecial { get; }
    }
}
