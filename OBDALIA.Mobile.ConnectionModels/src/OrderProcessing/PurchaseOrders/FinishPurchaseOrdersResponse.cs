/*
 * Reply to finishing purchase orders; it declares no members of its own.
 */
namespace OBDALIA.Mobile.ConnectionModels.Models.Areas.OrderProcessing.PurchaseOrders
{
    public class FinishPurchaseOrdersResponse : ServiceResponse
    {
    }
}
