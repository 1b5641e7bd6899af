/*
 * Names four button kinds; YES is value zero and thus the default.
 */
namespace OBDALIA.Mobile.ViewModels.Models.Global
{
    public enum ButtonTemplate
    {
        YES,
        NO,
        CLOSE,
        SAVE
    }
}
