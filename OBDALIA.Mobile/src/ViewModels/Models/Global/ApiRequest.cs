namespace OBDALIA.Mobile.ViewModels.Models.Global
{
    /// <summary>
    /// Base of the requests the client sends to the API. It adds no members of its own.
    /// </summary>
    public class ApiRequest
    {
    }
}
