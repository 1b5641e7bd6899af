namespace OBDALIA.Mobile.ConnectionModels.Models.Areas.MasterData.Items.DTO
{
    using System.Runtime.Serialization;

    /// <summary>
    /// One hit of an item search, kept as number and name only.
    /// </summary>
    [DataContract]
    public class SearchedItem
    {
        [DataMember]
        public string ItemNumber { get; set; }

        [DataMember]
        public string ItemName { get; set; }
    }
}
