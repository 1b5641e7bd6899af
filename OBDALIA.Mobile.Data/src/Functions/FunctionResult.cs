namespace OBDALIA.Mobile.Data.Functions
{
    /// <summary>
    /// ErrorMessage is meaningful only when ResultType is not Success.
    /// </summary>
    public class FunctionResult
    {
        public FunctionResultType ResultType { get; set; }
        public string ErrorMessage { get; set; }
    }

    /// <summary>
    /// ResultValue is the default of T unless the call succeeded.
    /// </summary>
    public class GenericFunctionResult<T> : FunctionResult
    {
        public T ResultValue { get; set; }
    }
}
