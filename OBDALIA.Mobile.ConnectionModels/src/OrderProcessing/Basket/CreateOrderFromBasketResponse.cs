/*
 * Reply to turning a basket into an order: the order number, a nullable delivery note number and a
 * flag marking the note as a consignment note.
 */
namespace OBDALIA.Mobile.ConnectionModels.Models.Areas.OrderProcessing.Basket
{
    using System.Runtime.Serialization;

    [DataContract]
    public class CreateOrderFromBasketResponse : ServiceResponse
    {
        [DataMember]
        public long? OrderNumber { get; set; }

        [DataMember]
        public long? DeliveryNoteNumber { get; set; }

        [DataMember]
        public bool IsConsignmentNote { get; set; }
    }
}
