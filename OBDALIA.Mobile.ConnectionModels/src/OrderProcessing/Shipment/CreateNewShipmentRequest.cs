/*
 * Asks for a new shipment to be created for a nullable delivery note number.
 */
using System.Runtime.Serialization;

namespace OBDALIA.Mobile.ConnectionModels.Models.Areas.OrderProcessing.Shipment
{
    public class CreateNewShipmentRequest : ServiceRequest
    {
        [DataMember]
        public long? DeliveryNoteNumber { get; set; }
    }
}
