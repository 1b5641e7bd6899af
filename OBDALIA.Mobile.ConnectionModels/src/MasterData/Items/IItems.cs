/*
 * Service contract for item master data, with eight operations that each take one request object
 * and return their own response type. Search hits come back as number and name only, and the other
 * operations serve item data, packaging units and barcodes.
 */
using System.ServiceModel;

namespace OBDALIA.Mobile.ConnectionModels.Models.Areas.MasterData.Items
{
	/// <summary>
	/// Item master data: search, item data, packaging units and barcodes.
	/// </summary>
	[ServiceContract]
	public interface IItems : IBaseService
	{
		/// <summary>
		/// Barcode, item number and filter are each optional, and every filter entry must hold for
		/// an item to be found.
		/// </summary>
		[OperationContract]
		SearchItemsResponse SearchItems(SearchItemsRequest request);

		[OperationContract]
		GetItemDataResponse GetItemData(GetItemDataRequest request);

		[OperationContract]
		GetIsItemNumberValidResponse GetIsItemNumberValid(GetIsItemNumberValidRequest request);

		[OperationContract]
		GetPackagingUnitsResponse GetPackagingUnits(GetPackagingUnitsRequest request);

		[OperationContract]
		GetIsEndProductResponse GetIsEndProduct(GetIsEndProductRequest request);

		[OperationContract]
		GetItemBarcodesResponse GetItemBarcodes(GetItemBarcodesRequest request);

		[OperationContract]
		AddItemBarcodeResponse AddItemBarcode(AddItemBarcodeRequest request);

		/// <summary>
		/// The barcode to delete is named by the Inx of its ItemBarcode.
		/// </summary>
		[OperationContract]
		DeleteItemBarcodeResponse DeleteItemBarcode(DeleteItemBarcodeRequest request);
	}
}
