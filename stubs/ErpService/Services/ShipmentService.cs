// Stand-in for the ERP web service: IShipment (shipments of delivery notes).
using OBDALIA.Mobile.ConnectionModels.Models.Areas.OrderProcessing.Shipment;

namespace ErpService.Services;

public class ShipmentService : ServiceBase, IShipment
{
    /// <summary>
    /// A new shipment for a delivery note that has none yet; its shipping label is printed on the
    /// default printer.
    /// </summary>
    public CreateNewShipmentResponse CreateNewShipment(CreateNewShipmentRequest request)
    {
        CreateNewShipmentResponse response = new CreateNewShipmentResponse();
        DeliveryNoteRow note = Data.DeliveryNotes.FirstOrDefault(n => n.DeliveryNoteNumber == request.DeliveryNoteNumber);
        if (note == null)
            return Fail(response, "Delivery note " + request.DeliveryNoteNumber + " not found.");
        ShipmentRow existing = Data.Shipments.FirstOrDefault(s => s.DeliveryNoteNumber == note.DeliveryNoteNumber);
        if (existing != null)
            return Fail(response, "Delivery note " + note.DeliveryNoteNumber + " is shipped with shipment " + existing.ShipmentNumber + " already.");

        ShipmentRow shipment = new ShipmentRow
        {
            ShipmentNumber = ErpData.NextNumber(Data.Shipments.Select(s => s.ShipmentNumber)),
            DeliveryNoteNumber = note.DeliveryNoteNumber,
            UserName = Session(request).UserName
        };
        Data.Shipments.Add(shipment);
        DocumentPrintJobRow job = Data.PrintDocument("ShippingLabel", shipment.ShipmentNumber, null, 1, shipment.UserName);

        response.ShipmentNumber = shipment.ShipmentNumber;
        response.ShippingLabelsPrinted = job != null;
        response.ShippingLabelsPrinterName = job?.PrinterName;
        return response;
    }
}
