/*
 * Declares the print contract, whose one operation prints item labels, and the enum of label
 * sources.
 */
using System.ServiceModel;

namespace OBDALIA.Mobile.ConnectionModels.Models.Areas.Print.Print
{
	/// <summary>
	/// Members are numbered from 0 in declaration order, so Default is 0 and Inventory is 14;
	/// inserting a member shifts every later value.
	/// </summary>
	public enum PrintItemLabelsSourceEnum
	{
		Default,
		ItemMasterData,
		BillOfMaterials,
		GoodsReceived,
		DeliveryNote,
		PurchaseOrder,
		Repair,
		IdentifierLabel,
		PackagingDeliveryNote,
		OffersOrder,
		AssemblyOrder,
		StockTransfer,
		KanbanItems,
		AssemblyOrderProduction,
		Inventory,
	}
	
	[ServiceContract]
	public interface IPrint : IBaseService
	{
		[OperationContract]
		PrintItemLabelsResponse PrintItemLabels(PrintItemLabelsRequest request);
	}
}
