/*
 * Explicit values rise from Blank at 0 to Error at 99, leaving gaps between levels.
 */
namespace OBDALIA.Mobile.ViewModels.Models.Global
{
    public enum DisplayMessageLevel
    {
        Blank = 0,
        Info = 1,
        Success = 10,
        Warning = 80,
        Error = 99,
    }
}
