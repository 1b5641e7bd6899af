/*
 * Plain property bag with no serialization attributes. It groups QR code fields such as barcode,
 * item number, link, serial number and kanban area with an optional quantity and refill time in
 * hours.
 */
namespace OBDALIA.Mobile.ConnectionModels.Models.Areas.MasterData.Items
{
    public class QRCodeData
    {
        public string Barcode { get; set; }
        
        public string ItemNumber { get; set; }

        public string Link { get; set; }

        public string Description { get; set; }

        public string SerialNumber { get; set; }

        public string KanbanArea { get; set; }

        public decimal? Quantity { get; set; }

        public string PackagingUnit { get; set; }

        public decimal? RefillTimeHours { get; set; }
    }
}
