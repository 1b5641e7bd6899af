/*
 * Root of the preference tree, exposing only the home-screen group.
 */
namespace OBDALIA.Mobile.ViewModels.Interfaces
{
    public interface IPreferences
    {
        IPreferencesHome Home { get; }
    }
}
