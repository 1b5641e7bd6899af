// Stand-in for the ERP web service: data of picking (delivery proposals with their lines, the picked
// items booked on stock transfer notes, and the packing empties of the proposals).
using OBDALIA.Mobile.ConnectionModels.Models.Areas.MasterData.Items;
using OBDALIA.Mobile.ConnectionModels.Models.Areas.OrderProcessing.Shipment;

namespace ErpService;

public partial class ErpData
{
    public List<DeliveryProposalRow> DeliveryProposals { get; set; } = new List<DeliveryProposalRow>();
    public List<DeliveryProposalItemRow> DeliveryProposalItems { get; set; } = new List<DeliveryProposalItemRow>();

    /// <summary>Written by AddDeliveryProposalPickedItem; not seeded.</summary>
    public List<PickedItemRow> PickedItems { get; set; } = new List<PickedItemRow>();

    /// <summary>Written by AddEmptiesToPackingList; not seeded.</summary>
    public List<PackingEmptiesRow> PackingEmpties { get; set; } = new List<PackingEmptiesRow>();
}

public class DeliveryProposalRow
{
    public long DeliveryProposalNumber { get; set; }

    /// <summary>The picking profile whose queue the proposal is in.</summary>
    public long ProfileNumber { get; set; }

    /// <summary>The employee picking it; null while nobody has taken it.</summary>
    public long? EmployeeNumber { get; set; }

    public long CustomerNumber { get; set; }
    public bool IsOrderSpecific { get; set; }
    public long? ConsignmentStockNumber { get; set; }
    public string ConsignmentStockLocationName { get; set; }

    /// <summary>Given with the first picked item.</summary>
    public long? StockTransferNoteNumber { get; set; }
}

/// <summary>What one order needs of one item from one stock location.</summary>
public class DeliveryProposalItemRow
{
    public long DeliveryProposalNumber { get; set; }
    public long OrderNumber { get; set; }
    public string ItemNumber { get; set; }
    public long? StockNumber { get; set; }
    public string StockLocationName { get; set; }
    public int SortCode { get; set; }
    public decimal DeliverableQuantity { get; set; }
    public string QuantityUnit { get; set; }
    public decimal PickedQuantity { get; set; }
}

/// <summary>One line of a stock transfer note: a picked quantity in the proposal line's unit.</summary>
public class PickedItemRow
{
    public long StockTransferNoteNumber { get; set; }
    public long DeliveryProposalNumber { get; set; }
    public string ItemNumber { get; set; }
    public decimal Quantity { get; set; }
    public string QuantityUnit { get; set; }
    public long? WithdrawalStockNumber { get; set; }
    public string WithdrawalStockLocationName { get; set; }
    public long? ParentPackingEmptiesInx { get; set; }
    public List<SerialLotQuantity> SerialLotQuantities { get; set; }
}

public class PackingEmptiesRow
{
    public long Inx { get; set; }
    public PackingListEmptiesDocumentType DocumentType { get; set; }
    public long DocumentNumber { get; set; }
    public string ItemNumber { get; set; }
    public long? ParentInx { get; set; }
}
