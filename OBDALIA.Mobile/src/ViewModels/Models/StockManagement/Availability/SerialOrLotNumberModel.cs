namespace OBDALIA.Mobile.ViewModels.Models.StockManagement.Availability
{
    /// <summary>
    /// The serial or lot number picked for an item. Nothing reads a member of it yet.
    /// </summary>
    public class SerialOrLotNumberModel
    {
    }
}
