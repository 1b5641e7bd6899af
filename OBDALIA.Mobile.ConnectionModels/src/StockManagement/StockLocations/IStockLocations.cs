/*
 * Declares the stock location contract: whether stock or a location exists, a location's
 * properties, a pallet location and printing a location label, with StockLocationProperty naming
 * the properties.
 */
using System.ServiceModel;

namespace OBDALIA.Mobile.ConnectionModels.Models.Areas.StockManagement.StockLocations
{
	/// <summary>
	/// Each of the 21 members has an explicit value from 0 to 20, so reordering the declarations
	/// leaves every number unchanged. A new member needs a value that is not yet used.
	/// </summary>
	public enum StockLocationProperty
	{
		IsPickup = 0,
		IsActive = 1,
		IsItemClean = 2,
		IsItemSpecific = 3,
		IsOccupied = 4,
		IsFullyOccupied = 5,
		IsOwnershipLocation = 6,
		IsFifoLocation = 7,
		HasIncorrectRemoval = 8,
		IsChoosableLocation = 9,
		IsGridBoxLocation = 10,
		IsLocked = 11,
		IsConsignmentLocation = 12,
		IsPallettLocation = 13,
		IsReservationLocation = 14,
		IsTransportLocation = 15,
		IsShippingLocation = 16,
		IsWaitingPlace = 17,
		IsPackagingNeutral = 18,
		IsInventoryLocked = 19,
		IsInventoryLockedPerYear = 20,
	}

	[ServiceContract]
	public interface IStockLocations : IBaseService
	{
		[OperationContract]
		ExistsStockResponse ExistsStock(ExistsStockRequest request);

		[OperationContract]
		ExistsStockLocationResponse ExistsStockLocation(ExistsStockLocationRequest request);

		[OperationContract]
		GetStockLocationPropertiesResponse GetStockLocationProperties(GetStockLocationPropertiesRequest request);

		[OperationContract]
		GetPalletStockLocationResponse GetPalletStockLocation(GetPalletStockLocationRequest request);

		[OperationContract]
		PrintStockLocationLabelResponse PrintStockLocationLabel(PrintStockLocationLabelRequest request);
	}
}
