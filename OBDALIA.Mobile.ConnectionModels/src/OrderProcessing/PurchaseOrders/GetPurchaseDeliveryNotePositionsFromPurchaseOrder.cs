/*
 * Payload of GetPurchaseDeliveryNotePositionsFromPurchaseOrderResponse: the delivery note
 * positions for the requested purchase order, plus a list of Measurement dimensions. Each position
 * carries the item with its quantities in the order, main order and delivery units, the factors
 * linking those units, serial and lot mandatory flags, and references to the order, customer and
 * order position.
 */
using System.Collections.Generic;
using OBDALIA.Mobile.ConnectionModels.Models.Areas.MasterData.Items;

namespace OBDALIA.Mobile.ConnectionModels.Models.Areas.OrderProcessing.PurchaseOrders
{
    public class PurchaseDeliveryNotePositionData
    {
        public List<PurchaseDeliveryNotePosition> PurchaseDeliveryNotePositions { get; set; }

        public List<Measurement> Dimensions { get; set; }
    }

    public class PurchaseDeliveryNotePosition
    {
        public long? RowNumber { get; set; }

        public long? PurchaseOrderNumber { get; set; }

        public long? CustomerNumber { get; set; }

        public string CustomerName1 { get; set; }

        /// <summary>
        /// Inx is the only non-nullable number on a position, so it defaults to 0 if unset.
        /// </summary>
        public long Inx { get; set; }

        public bool? IsSerialMandatory { get; set; }

        public bool? IsLotMandatory { get; set; }

        public string ItemNumber { get; set; }

        public string ItemDescription { get; set; }

        public decimal? Quantity { get; set; }  // Bestellmenge

        public string QuantityUnit { get; set; }

        public decimal? PPQuantity { get; set; }  // Hauptbestellmenge

        public string PPQuantityUnit { get; set; }  // Hauptbestellmengeneinheit

        public decimal? DeliveryQuantity { get; set; }  // Abweichungsmenge

        public string DeliveryQuantityUnit { get; set; }

        public decimal? DeliveryFactor { get; set; }

        public decimal? Factor { get; set; }  // Einheiten-Faktor

        public long? OrderNumber { get; set; }

        public long? AposInx { get; set; } // vpinx

        public decimal? PurchaseDeliveryNotePosQuantity { get; set; }

        public decimal? OrderPositionFactor { get; set; }

        public decimal? OrderPositionSPQuantityUnit { get; set; }

        /// <summary>
        /// Dimension is a single string on each position, while the Measurement list appears once
        /// on PurchaseDeliveryNotePositionData.
        /// </summary>
        public string Dimension { get; set; }

        public string CountryOfOrigin { get; set; }
    }
}
