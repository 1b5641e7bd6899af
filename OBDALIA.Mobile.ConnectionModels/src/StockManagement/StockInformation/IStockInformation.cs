/*
 * WCF service contract for stock information: supplier serial numbers, lot information, a
 * suggested storage location for an item and a check of a storage location.
 */
using System.ServiceModel;

namespace OBDALIA.Mobile.ConnectionModels.Models.Areas.StockManagement.StockInformation
{
	/// <summary>
	/// None is 0, the default; Full, Weight and Dimensions follow as 1 to 3.
	/// </summary>
	public enum IgnoreSuggestedStockLocationReason
	{
		None,
		Full,
		Weight,
		Dimensions,
	}
	
	[ServiceContract]
	public interface IStockInformation : IBaseService
	{
		[OperationContract]
		GetSupplierSerialNumberResponse GetSupplierSerialNumber(GetSupplierSerialNumberRequest request);

		[OperationContract]
		GetLotInformationResponse GetLotInformation(GetLotInformationRequest request);

		[OperationContract]
		GetSuggestedItemStorageStockLocationResponse GetSuggestedItemStorageStockLocation(GetSuggestedItemStorageStockLocationRequest request);

		[OperationContract]
		CheckStorageStockLocationResponse CheckStorageStockLocation(CheckStorageStockLocationRequest request);
	}
}
