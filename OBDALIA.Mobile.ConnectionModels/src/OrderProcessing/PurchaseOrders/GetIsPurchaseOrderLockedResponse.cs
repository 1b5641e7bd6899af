/*
 * Lock-check reply for purchase orders; it declares no members of its own.
 */
using System.Runtime.Serialization;

namespace OBDALIA.Mobile.ConnectionModels.Models.Areas.OrderProcessing.PurchaseOrders
{
    [DataContract]
    public class GetIsPurchaseOrderLockedResponse : ServiceResponse
    {
    }
}
