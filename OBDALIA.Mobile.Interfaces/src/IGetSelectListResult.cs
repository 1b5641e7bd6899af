/*
 * Read-only result wrapping an untyped sequence of select-list entries.
 */
namespace OBDALIA.Mobile.Interfaces
{
    using System.Collections;

    public interface IGetSelectListResult
    {
        IEnumerable SelectList
        {
            get;
        }
    }
}
