/*
 * Declares the inventory contract for adding an inventory item and reading inventory items, plus
 * the InventoryMode enum, whose members are numbered 0 to 2.
 */
using System.ServiceModel;

namespace OBDALIA.Mobile.ConnectionModels.Models.Areas.StockManagement.Inventory
{
	public enum InventoryMode
	{
		CountList,
		Direct,
		Hybrid,
	}

	[ServiceContract]
	public interface IInventory : IBaseService
	{
		[OperationContract]
		AddInventoryItemResponse AddInventoryItem(AddInventoryItemRequest request);

		[OperationContract]
		GetInventoryItemsResponse GetInventoryItems(GetInventoryItemsRequest request);
	}
}
