/*
 * Two enums tie button looks and button kinds to strings through StringValue. ButtonMainType holds
 * "btn-" style class strings, and ButtonType holds the HTML button type values.
 */
using OBDALIA.Mobile.Auxiliary.Helper;

namespace Microsoft.AspNetCore.Mvc.Rendering
{
    public enum ButtonMainType
    {
        [StringValue("btn-primary")]
        Primary,

        [StringValue("btn-secondary")]
        Secondary,

        [StringValue("btn-success")]
        Success,

        [StringValue("btn-danger")]
        Danger,

        [StringValue("btn-warning")]
        Warning,

        [StringValue("btn-info")]
        Info,

        [StringValue("btn-light")]
        Light,

        [StringValue("btn-dark")]
        Dark,

        [StringValue("btn-link")]
        Link,

        [StringValue("btn-tool")]
        Tool,

        [StringValue("btn-navbar")]
        NavigationBar
    }

    /// <summary>
    /// Button is 0, so an unset ButtonType means "button" rather than "submit".
    /// </summary>
    public enum ButtonType
    {
        [StringValue("button")]
        Button,

        [StringValue("submit")]
        Submit
    }
}
