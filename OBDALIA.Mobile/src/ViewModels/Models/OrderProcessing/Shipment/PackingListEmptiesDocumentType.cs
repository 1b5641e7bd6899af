/*
 * Document type for packing-list empties; NotSpecified is zero and the default.
 */
namespace OBDALIA.Mobile.ViewModels.Models.OrderProcessing.Shipment
{
    public enum PackingListEmptiesDocumentType
    {
        NotSpecified,
        DeliveryNote,
        DeliveryProposal,
    }
}
