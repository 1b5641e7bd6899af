namespace OBDALIA.Mobile.ViewModels.Models.Global
{
    /// <summary>
    /// Base of the responses the API sends back to the client. It adds no members of its own.
    /// </summary>
    public class ApiResponse
    {
    }
}
