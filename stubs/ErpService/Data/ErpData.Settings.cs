// Stand-in for the ERP web service: data of the Settings area (the ERP's settings store).
namespace ErpService;

public partial class ErpData
{
    public List<SettingRow> Settings { get; set; } = new List<SettingRow>();
}

public class SettingRow
{
    public string Key { get; set; }
    public string Value { get; set; }
}
