namespace OBDALIA.Mobile.ConnectionModels.Models
{
    /// <summary>
    /// How a ComparisonQuery compares its Key field with its Value.
    /// </summary>
    public enum ComparisonOperator
    {
        Equals
    }
}
