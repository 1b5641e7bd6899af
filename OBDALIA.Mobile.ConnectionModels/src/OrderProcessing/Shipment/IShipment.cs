/*
 * Declares the shipment contract, whose one operation creates a new shipment, and an enum of
 * document types for packing list empties.
 */
using System.ServiceModel;

namespace OBDALIA.Mobile.ConnectionModels.Models.Areas.OrderProcessing.Shipment
{
	public enum PackingListEmptiesDocumentType
	{
		/// <summary>
		/// NotSpecified is 0, the value an unassigned field of this enum holds.
		/// </summary>
		NotSpecified,
		DeliveryNote,
		DeliveryProposal,
	}
	
	[ServiceContract]
	public interface IShipment : IBaseService
	{
		[OperationContract]
		CreateNewShipmentResponse CreateNewShipment(CreateNewShipmentRequest request);
	}
}
