// Stand-in for the ERP web service: data of the Customers area.
namespace ErpService;

public partial class ErpData
{
    public List<CustomerRow> Customers { get; set; } = new List<CustomerRow>();
}

public class CustomerRow
{
    public long CustomerNumber { get; set; }
    public string SearchKey { get; set; }
    public string Name1 { get; set; }
    public string Street { get; set; }
    public string PostCode { get; set; }
    public string City { get; set; }
    public string Country { get; set; }
}
