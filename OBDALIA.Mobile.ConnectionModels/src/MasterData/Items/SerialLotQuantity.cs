namespace OBDALIA.Mobile.ConnectionModels.Models.Areas.MasterData.Items
{
    using System;
    using System.Runtime.Serialization;

    /// <summary>
    /// A quantity of one serial or lot number, with its dates and, optionally, its measurement.
    /// </summary>
    [DataContract]
    public class SerialLotQuantity
    {
        [DataMember]
        public string SerialLotNumber { get; set; }

        [DataMember]
        public decimal Quantity { get; set; }

        /// <summary>
        /// Marks an entry the client has removed.
        /// </summary>
        [DataMember]
        public bool Deleted { get; set; }

        [DataMember]
        public DateTime? ExpirationDate { get; set; }

        [DataMember]
        public DateTime? ManufacturingDate { get; set; }

        /// <summary>
        /// Null when the serial or lot number carries no measurement.
        /// </summary>
        [DataMember]
        public Measurement Measurement { get; set; }
    }
}
