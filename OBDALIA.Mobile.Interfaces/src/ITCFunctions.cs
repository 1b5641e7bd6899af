/*
 * Entry point exposing the global localisation and select-list functions.
 */
namespace OBDALIA.Mobile.Interfaces
{
    public interface ITCFunctions  {
        ITCGlobalFunctions GlobalFunctions { get; }
    }
}
