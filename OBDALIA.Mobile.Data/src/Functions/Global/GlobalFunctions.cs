/*
 * Provides the global service calls behind ITCGlobalFunctions: localising a numeric text code and
 * fetching select lists. Both methods build a request up front and pass Client.CallServiceMethod
 * three lambdas: one returning that request, one invoking the IGlobal channel, and one mapping the
 * response into a FunctionResult subtype. Select-list entries are converted to SelectListItem
 * objects, optionally preceded by a blank entry, ready for drop-down binding.
 */
using WELROFEN.Translation;
using Microsoft.AspNetCore.Mvc.Rendering;
using OBDALIA.Mobile.Auxiliary.UserAuthorization;
using OBDALIA.Mobile.ConnectionModels.Models.Global;
using OBDALIA.Mobile.Data.Connections.LCWebService;
using OBDALIA.Mobile.Interfaces;
using OBDALIA.Mobile.Settings;

namespace OBDALIA.Mobile.Data.Functions.Global;

public class GlobalFunctions : FunctionsBase, ITCGlobalFunctions
{
    public GlobalFunctions(DatabaseSettings databaseSettings, ConnectionState connectionState) : base(
        databaseSettings, connectionState)
    {
    }

    public class LocaliseResult : FunctionResult, ITCGlobalFunctionsLocaliseResult
    {
        public string Text { get; set; }
    }

    public class GetSelectListResult : FunctionResult, IGetSelectListResult
    {
        public List<SelectListItem> SelectList { get; set; }

        /// <summary>
        /// Explicit implementation exposes the same list through IGetSelectListResult as a
        /// non-generic IEnumerable.
        /// </summary>
        System.Collections.IEnumerable IGetSelectListResult.SelectList => SelectList;
    }

    /// <summary>
    /// Every field except Code comes from the optional parameter. With a null parameter, Area,
    /// View, LocaliseLanguage and SubLanguage all stay null and only the code is sent; otherwise
    /// the language is turned into its ISO code through GetIsoCode.
    /// </summary>
    ITCGlobalFunctionsLocaliseResult ITCGlobalFunctions.Localise(int code, LocalisationParameter parameter)
    {
        var request = new LocaliseRequest
        {
            Code = code,
            Area = parameter?.Area,
            View = parameter?.Viewname,
            LocaliseLanguage = parameter != null ? parameter.Language.GetIsoCode() : null,
            SubLanguage = parameter?.SubLanguage,
        };

        return Client.CallServiceMethod<LocaliseRequest, LocaliseResponse, IGlobal, LocaliseResult>(
            () => request,
            (request, channel) => { return channel.Localise(request); },
            (response, res) => { res.Text = response.Text; }
        );
    }
    /// <summary>
    /// Interface entry point that forwards to the typed overload by casting the enum argument to
    /// SelectListType.
    /// </summary>
    public IGetSelectListResult GetSelectList(Enum type, bool withEmptyEntry)
    {
        return GetSelectList((SelectListType)type, withEmptyEntry);

    }

    public GetSelectListResult GetSelectList(SelectListType type, bool withEmptyEntry)
    {
        var request = new GetSelectListRequest
        {
            Type = type
        };

        return Client.CallServiceMethod<GetSelectListRequest, GetSelectListResponse, IGlobal, GetSelectListResult>(
            () => request,
            (request, channel) => { return channel.GetSelectList(request); },
            (response, res) =>
            {
                // A null response list leaves res.SelectList unset by this lambda, so even
                // withEmptyEntry adds no blank entry in that case.
                if (response.SelectList != null)
                {
                    res.SelectList = new List<SelectListItem>();
                    // The blank entry always goes first. For example, a response with two items
                    // and withEmptyEntry true yields three items, the first with empty Text and
                    // null Value.
                    if (withEmptyEntry)
                    {
                        res.SelectList.Add(new SelectListItem()
                        {
                            Text = string.Empty,
                            Value = null
                        });
                    }

                    // Each response entry's Name becomes the display Text and its Value the item's
                    // Value, keeping the service's order.
                    foreach (var s in response.SelectList)
                    {
                        res.SelectList.Add(new SelectListItem()
                        {
                            Text = s.Name,
                            Value = s.Value
                        });
                    }
                }
            }
        );
    }

}
