/*
 * A typed setting, read through Value and changed only through Set.
 */
namespace OBDALIA.Mobile.ViewModels.Interfaces
{
    public interface IPreference<T>
    {
        T Value { get; }

        void Set(T value);
    }
}
