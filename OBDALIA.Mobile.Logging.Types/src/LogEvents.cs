/*
 * Log event enum whose members take implicit values 0, 1 and 2.
 */
namespace OBDALIA.Mobile.Logging.Types
{
    public enum LogEvents
    {
        /// <summary>
        /// Create is 0, so it is also default(LogEvents).
        /// </summary>
        Create,
        Update,
        Delete
    }
}
