/*
 * Exposes a controller's current ASP.NET Core HttpContext and its localisation parameters.
 */
using OBDALIA.Mobile.Interfaces;

namespace OBDALIA.Mobile.ViewModels.Interfaces
{
    public interface ITcMobileController
    {
        Microsoft.AspNetCore.Http.HttpContext HttpContext { get; }
        LocalisationParameter GetLocalisationParameter();
    }
}
