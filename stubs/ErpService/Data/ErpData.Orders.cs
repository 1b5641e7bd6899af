// Stand-in for the ERP web service: data of the sales documents (customer orders with their items,
// delivery and consignment notes, shipments, and the print jobs of these documents).
namespace ErpService;

public partial class ErpData
{
    public List<OrderRow> Orders { get; set; } = new List<OrderRow>();
    public List<OrderItemRow> OrderItems { get; set; } = new List<OrderItemRow>();
    public List<DeliveryNoteRow> DeliveryNotes { get; set; } = new List<DeliveryNoteRow>();

    /// <summary>Created by CreateNewShipment; not seeded.</summary>
    public List<ShipmentRow> Shipments { get; set; } = new List<ShipmentRow>();

    /// <summary>Documents printed (delivery notes, invoices, shipping labels); not seeded.</summary>
    public List<DocumentPrintJobRow> DocumentPrintJobs { get; set; } = new List<DocumentPrintJobRow>();

    /// <summary>
    /// Prints a document on the named printer (the default one when none is named): records the
    /// job and reports it on the console. Null when there is no such printer.
    /// </summary>
    public DocumentPrintJobRow PrintDocument(string document, long documentNumber, string printerName, int? copies, string userName)
    {
        PrinterRow printer = FindPrinter(printerName);
        if (printer == null)
            return null;

        DocumentPrintJobRow job = new DocumentPrintJobRow
        {
            JobNumber = NextNumber(DocumentPrintJobs.Select(j => j.JobNumber)),
            Document = document,
            DocumentNumber = documentNumber,
            PrinterName = printer.PrinterName,
            Copies = copies ?? 1,
            UserName = userName,
            PrintedAt = DateTime.Now
        };
        DocumentPrintJobs.Add(job);
        Console.WriteLine("ERP stand-in print job " + job.JobNumber + ": " + job.Copies + " x " + document + " " + documentNumber + " on " + job.PrinterName);
        return job;
    }
}

/// <summary>Customer order; the address is the customer's at the time the order was made.</summary>
public class OrderRow
{
    public long OrderNumber { get; set; }
    public long OrderIndex { get; set; }
    public long CustomerNumber { get; set; }
    public string Keyword { get; set; }
    public string Name1 { get; set; }
    public string Street { get; set; }
    public string PostCode { get; set; }
    public string City { get; set; }
    public string Country { get; set; }
    public string Category { get; set; }
    public DateTime? DeliveryDate { get; set; }
    public string DeliveryTerms { get; set; }
    public string PaymentTerms { get; set; }
    public string ShippingType { get; set; }
    public string PurchaseOrderNumber { get; set; }
}

public class OrderItemRow
{
    public long OrderNumber { get; set; }
    public string ItemNumber { get; set; }
    public decimal Quantity { get; set; }
    public string QuantityUnit { get; set; }
    public long? StockNumber { get; set; }
}

/// <summary>Delivery note, or consignment note when IsConsignmentNote; one number range for both.</summary>
public class DeliveryNoteRow
{
    public long DeliveryNoteNumber { get; set; }
    public long CustomerNumber { get; set; }
    public long? OrderNumber { get; set; }
    public long? DeliveryProposalNumber { get; set; }
    public long? StockTransferNoteNumber { get; set; }
    public bool IsConsignmentNote { get; set; }
    public long? InvoiceNumber { get; set; }
}

public class ShipmentRow
{
    public long ShipmentNumber { get; set; }
    public long DeliveryNoteNumber { get; set; }
    public string UserName { get; set; }
}

public class DocumentPrintJobRow
{
    public long JobNumber { get; set; }

    /// <summary>"DeliveryNote", "Invoice" or "ShippingLabel".</summary>
    public string Document { get; set; }

    public long DocumentNumber { get; set; }
    public string PrinterName { get; set; }
    public int Copies { get; set; }
    public string UserName { get; set; }
    public DateTime PrintedAt { get; set; }
}
