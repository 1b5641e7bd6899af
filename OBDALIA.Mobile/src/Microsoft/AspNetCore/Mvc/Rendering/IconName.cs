/*
 * Enumerates the icons the app can name, tying each member to a file-name string through a
 * StringValue attribute. Some strings carry a "standard-" prefix and others are bare names such as
 * "trash" or "search".
 */
using OBDALIA.Mobile.Auxiliary.Helper;

namespace Microsoft.AspNetCore.Mvc.Rendering
{
    /// <summary>
    /// Beginnt jeder Dateiname für die Icons mit "standard-", wird dieser abgeschnitten.
    /// </summary>
    public enum IconName
    {
        /*******************
         *  Standard-Icons
         ******************/
        [StringValue("undefined")]
        Unknown = -1,

        /// <summary>
        /// Unknown is pinned to -1, so Back takes 0 and each later member counts up by one, ending
        /// at Expand = 22; default(IconName) is therefore Back, not Unknown.
        /// </summary>
        [StringValue("standard-back")]
        Back,

        [StringValue("standard-barcode")]
        Barcode,

        [StringValue("standard-button-add")]
        ButtonAdd,

        [StringValue("standard-button-cancel")]
        ButtonCancel,

        [StringValue("standard-button-close")]
        ButtonClose,

        [StringValue("standard-button-minus")]
        ButtonMinus,

        [StringValue("standard-button-ok")]
        ButtonOK,

        [StringValue("standard-button-save")]
        ButtonSave,

        [StringValue("standard-button-submit")]
        ButtonSubmit,

        [StringValue("standard-button-context")]
        ButtonContextMenu,

        [StringValue("times")]
        Cancel,

        [StringValue("trash")]
        Delete,

        [StringValue("standard-home")]
        Home,

        [StringValue("standard-log-off")]
        LogOff,

        [StringValue("search")]
        Search,

        [StringValue("print")]
        Print,

        [StringValue("tag")]
        Tag,

        [StringValue("basket")]
        Basket,

        [StringValue("user")]
        Customer,

        [StringValue("finish")]
        Finish,

        [StringValue("square-full")]
        SquareFull,

        [StringValue("weight-hanging")]
        WeightHanging,

        [StringValue("expand")]
        Expand
    }
}
