/*
 * Stock-transfer preference group, holding only the collective-stock-transfer settings.
 */
namespace OBDALIA.Mobile.ViewModels.Interfaces
{
    public interface IPreferencesStockTransfer
    {
        IPreferencesStockTransferCollectiveStockTransfer CollectiveStockTransfer { get; }
    }
}
