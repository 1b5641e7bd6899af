/*
 * Selects an icon style, where each member carries a Font Awesome style prefix such as "fal" or
 * "fas", except Default, which is 0 and carries null.
 */
using OBDALIA.Mobile.Auxiliary.Helper;

namespace Microsoft.AspNetCore.Mvc.Rendering
{
    public enum IconSystem
    {
        [StringValue(null)]
        Default,

        [StringValue("fal")]
        FontAwesomeLight,

        [StringValue("fas")]
        FontAwesomeSolid,

        [StringValue("far")]
        FontAwesomeRegular,

        [StringValue("fad")]
        FontAwesomeDueTone,

        [StringValue("fab")]
        FontAwesomeBrands
    }
}
