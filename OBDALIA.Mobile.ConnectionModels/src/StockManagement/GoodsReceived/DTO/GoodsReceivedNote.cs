/*
 * Pairs one GoodsReceivedNoteHeader with its list of GoodsReceivedNotePosition rows; both start as
 * null.
 */
namespace OBDALIA.Mobile.ConnectionModels.Models.Areas.StockManagement.GoodsReceived.DTO
{
    using System.Collections.Generic;

    public class GoodsReceivedNote
    {
        public GoodsReceivedNoteHeader Header { get; set; }

        public List<GoodsReceivedNotePosition> Positions { get; set; }
    }
}
