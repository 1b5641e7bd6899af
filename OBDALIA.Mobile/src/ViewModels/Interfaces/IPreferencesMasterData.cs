/*
 * Master-data preference group, holding only the item-request settings.
 */
namespace OBDALIA.Mobile.ViewModels.Interfaces
{
    public interface IPreferencesMasterData
    {
        IPreferencesMasterDataItemRequest ItemRequest { get; }
    }
}
