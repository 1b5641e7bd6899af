/*
 * Four popup layouts; YesNo is value zero and the default.
 */
namespace OBDALIA.Mobile.ViewModels.Models.Global
{
    public enum PopupType
    {
        YesNo,
        SaveClose,
        OK,
        Empty
    }
}
