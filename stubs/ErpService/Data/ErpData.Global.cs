// Stand-in for the ERP web service: data of the Global area (localised texts, select lists).
using OBDALIA.Mobile.ConnectionModels.Models.Global;

namespace ErpService;

public partial class ErpData
{
    public List<LocalisedTextRow> LocalisedTexts { get; set; } = new List<LocalisedTextRow>();
    public List<SelectListEntryRow> SelectListEntries { get; set; } = new List<SelectListEntryRow>();
}

public class LocalisedTextRow
{
    public long Code { get; set; }

    /// <summary>Two-letter code, e.g. "de".</summary>
    public string Language { get; set; }

    public string Text { get; set; }
}

public class SelectListEntryRow
{
    public SelectListType Type { get; set; }
    public string Name { get; set; }
    public string Value { get; set; }
}
