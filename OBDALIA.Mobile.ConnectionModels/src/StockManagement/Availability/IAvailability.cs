/*
 * WCF service contract for availability: an item's stock quantities and whether a given serial
 * number or lot number exists, each with its own request and response.
 */
using System.ServiceModel;

namespace OBDALIA.Mobile.ConnectionModels.Models.Areas.StockManagement.Availability
{
	[ServiceContract]
	public interface IAvailability : IBaseService
	{
		[OperationContract]
		GetItemStockQuantitiesResponse GetItemStockQuantities(GetItemStockQuantitiesRequest request);

		[OperationContract]
		ExistsSerialNumberResponse ExistsSerialNumber(ExistsSerialNumberRequest request);

		[OperationContract]
		ExistsLotNumberResponse ExistsLotNumber(ExistsLotNumberRequest request);
	}
}
