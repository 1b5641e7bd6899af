/*
 * Reply with the new shipment number, the name of the shipping label printer, and whether the
 * shipping labels were printed.
 */
using System.Runtime.Serialization;

namespace OBDALIA.Mobile.ConnectionModels.Models.Areas.OrderProcessing.Shipment
{
    public class CreateNewShipmentResponse : ServiceResponse
    {
        [DataMember]
        public long? ShipmentNumber { get; set; }

        [DataMember]
        public string ShippingLabelsPrinterName { get; set; }

        [DataMember]
        public bool ShippingLabelsPrinted { get; set; }
    }
}
