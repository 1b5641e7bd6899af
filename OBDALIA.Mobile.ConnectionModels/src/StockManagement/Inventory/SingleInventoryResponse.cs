/*
 * Empty data contract, so the reply carries only ServiceResponse members.
 */
namespace OBDALIA.Mobile.ConnectionModels.Models.Areas.StockManagement.Inventory
{
    using System.Runtime.Serialization;

    [DataContract]
    public class SingleInventoryResponse : ServiceResponse
    {
    }
}
