namespace OBDALIA.Mobile.ViewModels.Models.Production.AssemblyOrder
{
    /// <summary>
    /// Progress of a work step: Done of Total, e.g. 2 of 5 items.
    /// </summary>
    public class RecordData
    {
        public int Done { get; set; }

        public int Total { get; set; }
    }
}
