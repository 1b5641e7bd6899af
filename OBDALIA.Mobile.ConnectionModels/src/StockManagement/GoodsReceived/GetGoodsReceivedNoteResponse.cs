/*
 * Reply holding the whole GoodsReceivedNote, header and positions together, in one data member.
 */
namespace OBDALIA.Mobile.ConnectionModels.Models.Areas.StockManagement.GoodsReceived
{
    using DTO;
    using System.Runtime.Serialization;

    [DataContract]
    public class GetGoodsReceivedNoteResponse : ServiceResponse
    {
        [DataMember]
        public GoodsReceivedNote GoodsReceivedNote { get; set; }
    }
}
