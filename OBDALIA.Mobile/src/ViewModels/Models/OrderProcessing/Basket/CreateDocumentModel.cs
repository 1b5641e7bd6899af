/*
 * Reuses every BasketModel member under a separate type name.
 */
namespace OBDALIA.Mobile.ViewModels.Models.OrderProcessing.Basket
{
    public class CreateDocumentModel : BasketModel
    {
    }
}
