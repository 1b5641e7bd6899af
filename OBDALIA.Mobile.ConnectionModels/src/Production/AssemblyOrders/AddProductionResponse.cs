/*
 * Empty data contract, so the reply carries only ServiceResponse members.
 */
namespace OBDALIA.Mobile.ConnectionModels.Models.Areas.Production.AssemblyOrders
{
    using System.Runtime.Serialization;

    [DataContract]
    public class AddProductionResponse : ServiceResponse
    {
    }
}
