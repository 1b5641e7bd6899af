// Stand-in for the ERP web service: IGlobal (localised texts, select lists).
using OBDALIA.Mobile.ConnectionModels.Models.Global;

namespace ErpService.Services;

public class GlobalService : ServiceBase, IGlobal
{
    /// <summary>
    /// The text of Code in LocaliseLanguage, else in the request's Language, else in the user's
    /// language; not found is an error (the client then keeps its own text).
    /// </summary>
    public LocaliseResponse Localise(LocaliseRequest request)
    {
        LocaliseResponse response = new LocaliseResponse();
        List<string> languages = new[] { request.LocaliseLanguage, request.Language, User(request)?.Language }
            .Where(l => !string.IsNullOrEmpty(l)).Distinct(StringComparer.OrdinalIgnoreCase).ToList();
        LocalisedTextRow text = languages
            .Select(l => Data.LocalisedTexts.FirstOrDefault(t => t.Code == request.Code && string.Equals(t.Language, l, StringComparison.OrdinalIgnoreCase)))
            .FirstOrDefault(t => t != null);
        if (text == null)
            return Fail(response, "No text " + request.Code + " in language " + string.Join("/", languages) + ".");

        response.Text = text.Text;
        return response;
    }

    /// <summary>The entries of the list type in their stored order (an empty list when it has none).</summary>
    public GetSelectListResponse GetSelectList(GetSelectListRequest request)
    {
        GetSelectListResponse response = new GetSelectListResponse();
        if (request.Type == SelectListType.Undefined)
            return Fail(response, "No select list type given.");

        response.SelectList = Data.SelectListEntries.Where(e => e.Type == request.Type)
            .Select(e => new SelectListEntry { Name = e.Name, Value = e.Value }).ToList();
        return response;
    }
}
