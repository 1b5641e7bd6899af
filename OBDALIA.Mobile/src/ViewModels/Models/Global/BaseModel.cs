namespace OBDALIA.Mobile.ViewModels.Models.Global
{
    /// <summary>
    /// Base of the page view models. It adds no members of its own.
    /// </summary>
    public class BaseModel
    {
    }
}
