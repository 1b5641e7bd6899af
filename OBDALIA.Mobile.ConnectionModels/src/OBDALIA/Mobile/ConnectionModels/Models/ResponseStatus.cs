namespace OBDALIA.Mobile.ConnectionModels.Models
{
    /// <summary>
    /// Outcome of a service call. Success is 0, so a response counts as successful unless the
    /// service sets Error.
    /// </summary>
    public enum ResponseStatus
    {
        Success,
        Error
    }
}
