/*
 * Names a booking's direction; None, as value zero, is the default.
 */
namespace OBDALIA.Mobile.ViewModels.Attributes
{
    public enum BookingDirection
    {
        None,
        Posting,
        Withdrawal
    }
}
