/*
 * Log occurrence enum: Single, Start and End are 0, 1 and 2.
 */
namespace OBDALIA.Mobile.Logging.Types
{
    public enum LogOccurrences
    {
        /// <summary>
        /// Inserting a member before End would shift its number.
        /// </summary>
        Single,
        Start,
        End,
    }
}
