namespace OBDALIA.Mobile.ConnectionModels.Models.Areas.MasterData.Items
{
    /// <summary>
    /// Kind of dimension a Measurement describes. No caller names a member; the value is only
    /// copied from one Measurement to another.
    /// </summary>
    public enum DimensionType
    {
    }
}
