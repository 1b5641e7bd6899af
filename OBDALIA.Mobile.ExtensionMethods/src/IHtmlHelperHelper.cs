/*
 * Extension letting views with an IHtmlHelper reach GlobalFunctions through the current
 * HttpContext's Functions() result.
 */
using Microsoft.AspNetCore.Mvc.Rendering;
using OBDALIA.Mobile.Interfaces;

namespace OBDALIA.Mobile.ExtensionMethods
{
    public static class IHtmlHelperHelper
    {
        public static ITCGlobalFunctions GlobalFunctions(this IHtmlHelper helper)
        {
            var ctxt = helper.ViewContext.HttpContext;
            if (ctxt == null)
                return null;
            // Yields null when Functions() returns null.
            return ctxt.Functions()?.GlobalFunctions;
        }
    }
}
