// Stand-in for the ERP web service: data of the Account area (users and their employees).
namespace ErpService;

public partial class ErpData
{
    public List<UserRow> Users { get; set; } = new List<UserRow>();
    public List<EmployeeRow> Employees { get; set; } = new List<EmployeeRow>();

    /// <summary>User names are compared without case.</summary>
    public UserRow FindUser(string userName)
    {
        return Users.FirstOrDefault(u => string.Equals(u.UserName, userName, StringComparison.OrdinalIgnoreCase));
    }
}

public class UserRow
{
    public string UserName { get; set; }

    /// <summary>
    /// As the server receives it: the client cuts it to 14 characters and appends "$#" for every
    /// user but SYSADM.
    /// </summary>
    public string Password { get; set; }

    public bool IsAdministrator { get; set; }
    public long? OrgUnit { get; set; }

    /// <summary>Two-letter code, e.g. "de".</summary>
    public string Language { get; set; }

    public int? EmployeeNumber { get; set; }
    public string DefaultCRMAssignment { get; set; }
    public List<long> SuperiorFrom { get; set; } = new List<long>();
}

public class EmployeeRow
{
    public int Number { get; set; }
    public int? OUNumber { get; set; }
    public string FirstName { get; set; }
    public string LastName { get; set; }
    public string EmailAddress { get; set; }
}
