/*
 * Outcome codes for function results; APIClient sets Success, Error and
 * WebServiceConnectionFailed.
 */
namespace OBDALIA.Mobile.Data.Functions
{
    public enum FunctionResultType
    {
        Success = 0,
        Error = 1,
        WebServiceConnectionFailed = 2,
        MissingWebMethodParameter = 3
    }
}
