/*
 * Reply to deleting a basket or its items, adding no members to ServiceResponse.
 */
namespace OBDALIA.Mobile.ConnectionModels.Models.Areas.OrderProcessing.Basket
{
    using System.Runtime.Serialization;

    [DataContract]
    public class DeleteBasketResponse : ServiceResponse
    {
    }
}
