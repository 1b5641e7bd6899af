/*
 * Steps of adding a basket item; None is zero and the default.
 */
namespace OBDALIA.Mobile.ViewModels.Models.OrderProcessing.Basket
{
    public enum AddItemStep
    {
        None,
        ItemScanned,
        ItemSelected,
        StockSelected,
        QuantitySelected,
    }
}
