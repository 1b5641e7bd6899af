/*
 * Result of a localisation lookup, carrying the resulting text.
 */
namespace OBDALIA.Mobile.Interfaces
{
    public interface ITCGlobalFunctionsLocaliseResult
    {
        string Text { get; set; }
    }
}
