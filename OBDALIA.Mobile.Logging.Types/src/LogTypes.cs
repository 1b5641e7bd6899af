/*
 * Log type enum whose values follow declaration order.
 */
namespace OBDALIA.Mobile.Logging.Types
{
    public enum LogTypes
    {
        /// <summary>
        /// Activity is 0, and therefore default(LogTypes).
        /// </summary>
        Activity,
        Warning,
        Error
    }
}
