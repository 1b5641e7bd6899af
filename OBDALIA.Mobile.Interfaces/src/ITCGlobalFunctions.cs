/*
 * Global services that look up localised text by numeric code and build select lists from an enum.
 */
namespace OBDALIA.Mobile.Interfaces
{
    using System;

    public interface ITCGlobalFunctions
    {
        ITCGlobalFunctionsLocaliseResult Localise(int code, LocalisationParameter parameter);

        IGetSelectListResult GetSelectList(Enum type, bool withEmptyEntry);
    }
}
