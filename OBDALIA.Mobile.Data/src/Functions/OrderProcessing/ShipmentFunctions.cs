/*
 * Creates a shipment for a delivery note through the remote IShipment service and reports the new
 * shipment number, whether shipping labels were printed and on which printer. It follows the same
 * three-lambda pattern as the purchase order functions: build a CreateNewShipmentRequest, call the
 * channel, then copy the response into a CreateNewShipmentResult.
 */
using OBDALIA.Mobile.Auxiliary.UserAuthorization;
using OBDALIA.Mobile.Settings;
using OBDALIA.Mobile.ConnectionModels.Models.Areas.OrderProcessing.Shipment;

namespace OBDALIA.Mobile.Data.Functions.OrderProcessing;

public class ShipmentFunctions : FunctionsBase
{
    public ShipmentFunctions(DatabaseSettings databaseSettings, ConnectionState connectionState) : base(databaseSettings, connectionState)
    {
    }

    /// <summary>
    /// Only the delivery note number is sent; whether labels get printed, and where, is decided by
    /// the service and reported back in the response.
    /// </summary>
    public CreateNewShipmentResult CreateNewShipment(long deliveryNoteNumber)
    {
        return Client.CallServiceMethod<CreateNewShipmentRequest, CreateNewShipmentResponse, IShipment, CreateNewShipmentResult>
        (
            () =>
            {
                var request = new CreateNewShipmentRequest
                {
                    DeliveryNoteNumber = deliveryNoteNumber,
                };

                return request;
            },
            (request, channel) =>
            {
                return channel.CreateNewShipment(request);
            },
            (response, r) =>
            {
                // Unlike the purchase order calls, this callback reads the response fields without
                // a null check.
                r.ShipmentNumber = response.ShipmentNumber;
                r.ShippingLabelsPrinted = response.ShippingLabelsPrinted;
                // The printer name is copied as the service returns it and may be null.
                r.ShippingLabelsPrinterName = response.ShippingLabelsPrinterName;
            }
        );
    }
    
    /// <summary>
    /// ShippingLabelsPrinted defaults to false, and ShipmentNumber stays null until a response sets
    /// them.
    /// </summary>
    public class CreateNewShipmentResult : FunctionResult
    {
        public long? ShipmentNumber { get; set; }
        public string? ShippingLabelsPrinterName { get; set; }
        /// <summary>
        /// Read together with ShippingLabelsPrinterName to tell the user whether labels came out
        /// and on which printer.
        /// </summary>
        public bool ShippingLabelsPrinted { get; set; }
    }
}
