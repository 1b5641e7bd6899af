/*
 * Wraps one HttpContext so that ITcMobileController users can reach the request, and
 * GetLocalisationParameter hands the call straight on to the context's extension method of the
 * same name.
 */
using Microsoft.AspNetCore.Http;
using OBDALIA.Mobile.ExtensionMethods;
using OBDALIA.Mobile.Interfaces;
using OBDALIA.Mobile.ViewModels.Interfaces;

namespace OBDALIA.Mobile.Example
{
    /// <summary>
    /// The web application's controller part: the request and its localisation.
    /// </summary>
    public class ExampleController : ITcMobileController
    {
        public ExampleController(HttpContext httpContext)
        {
            HttpContext = httpContext;
        }

        public HttpContext HttpContext { get; }

        public LocalisationParameter GetLocalisationParameter()
        {
            return HttpContext.GetLocalisationParameter();
        }
    }
}
