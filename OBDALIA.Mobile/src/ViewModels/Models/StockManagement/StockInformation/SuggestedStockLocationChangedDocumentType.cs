/*
 * Document kinds for a suggested stock-location change; None, value zero, is the default, and the
 * others run 1 to 7.
 */
namespace OBDALIA.Mobile.ViewModels.Models.StockManagement.StockInformation
{
    public enum SuggestedStockLocationChangedDocumentType
    {
        None,
        Order,
        DeliveryNote,
        Invoice,
        PurchaseOrder,
        PurchaseDeliveryNote,
        PurchaseInvoice,
        StockTransfer
    }
}
