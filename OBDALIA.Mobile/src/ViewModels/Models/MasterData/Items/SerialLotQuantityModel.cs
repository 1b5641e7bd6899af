using System;
using OBDALIA.Mobile.ConnectionModels.Models.Areas.MasterData.Items;

namespace OBDALIA.Mobile.ViewModels.Models.MasterData.Items
{
    /// <summary>
    /// One serial or lot number with its quantity, as sent with a basket item or a transfer.
    /// </summary>
    public class SerialLotQuantityModel
    {
        public string SerialLotNumber { get; set; }

        public decimal Quantity { get; set; }

        public bool Deleted { get; set; }

        public DateTime? ExpirationDate { get; set; }

        public DateTime? ManufacturingDate { get; set; }

        /// <summary>
        /// Null when the serial or lot number has no measurement.
        /// </summary>
        public Measurement Measurement { get; set; }
    }
}
