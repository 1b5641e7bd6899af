/*
 * Reply that returns the positions as master data ItemData entries, not as
 * GoodsReceivedNotePosition rows.
 */
namespace OBDALIA.Mobile.ConnectionModels.Models.Areas.StockManagement.GoodsReceived
{
    using ConnectionModels.Models.Areas.MasterData.Items.DTO;
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    [DataContract]
    public class GetDocumentPositionsResponse : ServiceResponse
    {
        [DataMember]
        public List<ItemData> DocumentPositions { get; set; }
    }
}
