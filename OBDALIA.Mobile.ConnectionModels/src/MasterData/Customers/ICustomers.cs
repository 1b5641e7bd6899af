using System.ServiceModel;

namespace OBDALIA.Mobile.ConnectionModels.Models.Areas.MasterData.Customers
{
	/// <summary>
	/// Finds customers by number or search text.
	/// </summary>
	[ServiceContract]
	public interface ICustomers : IBaseService
	{
		[OperationContract]
		SearchCustomerResponse SearchCustomer(SearchCustomerRequest request);
	}
}
