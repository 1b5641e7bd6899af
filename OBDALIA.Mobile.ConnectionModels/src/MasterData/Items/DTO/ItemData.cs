namespace OBDALIA.Mobile.ConnectionModels.Models.Areas.MasterData.Items.DTO
{
    using System.Runtime.Serialization;

    /// <summary>
    /// Master data of one item: number, name, quantity unit and whether a lot or serial number
    /// must be given for it.
    /// </summary>
    [DataContract]
    public class ItemData
    {
        [DataMember]
        public string ItemNumber { get; set; }

        [DataMember]
        public string ItemName { get; set; }

        [DataMember]
        public string QuantityUnit { get; set; }

        [DataMember]
        public bool IsLotMandatory { get; set; }

        [DataMember]
        public bool IsSerialMandatory { get; set; }
    }
}
