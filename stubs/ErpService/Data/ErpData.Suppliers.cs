// Stand-in for the ERP web service: data of the suppliers (master data used by items and purchasing).
namespace ErpService;

public partial class ErpData
{
    public List<SupplierRow> Suppliers { get; set; } = new List<SupplierRow>();

    public SupplierRow FindSupplier(long? supplierNumber)
    {
        return Suppliers.FirstOrDefault(s => s.SupplierNumber == supplierNumber);
    }
}

public class SupplierRow
{
    public long SupplierNumber { get; set; }
    public string SearchKey { get; set; }
    public string Name1 { get; set; }
    public string Street { get; set; }
    public string PostCode { get; set; }
    public string City { get; set; }
    public string Country { get; set; }
}
