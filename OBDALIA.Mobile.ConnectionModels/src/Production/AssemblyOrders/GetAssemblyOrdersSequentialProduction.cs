/*
 * Defines a request and a response that each wrap an AssemblyOrderSequentialProduction, which has
 * no members. Apart from what they inherit, neither carries data of its own.
 */
using System.Runtime.Serialization;

namespace OBDALIA.Mobile.ConnectionModels.Models.Areas.Production.AssemblyOrders
{
    [DataContract]
    public class GetAssemblyOrdersSequentialProductionRequest : ServiceRequest
    {
		[DataMember]
		public AssemblyOrderSequentialProduction AssemblyOrdersSequentialProduction { get; set; }
	}

    [DataContract]
    public class GetAssemblyOrdersSequentialProductionResponse : ServiceResponse
    {
		[DataMember]
		public AssemblyOrderSequentialProduction AssemblyOrdersSequentialProduction { get; set; }
	}
}
