namespace OBDALIA.Mobile.ConnectionModels.Models
{
    /// <summary>
    /// Level of a response message. Info is 0, so a message without a level reads as Info; only
    /// Error turns a call's result into an error.
    /// </summary>
    public enum MessageLevel
    {
        Info,
        Warning,
        Error
    }
}
