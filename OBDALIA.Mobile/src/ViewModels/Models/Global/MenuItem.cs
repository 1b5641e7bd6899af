/*
 * Describes one menu entry: an icon, a translation code for its text, a click action or link, a
 * selected flag and optional nested entries, so menus can form a tree of any depth.
 */
using System.Collections.Generic;
using OBDALIA.Mobile.Code.Attributes;

namespace OBDALIA.Mobile.ViewModels.Models.Global
{
    [ConvertToTypescript]
    public class MenuItem
    {
        public MenuItem() { }

        /// <summary>
        /// Only Icon and TranslateCode are set here; Click, Link, Selected and SubItems keep their
        /// defaults.
        /// </summary>
        public MenuItem(string icon, int textCode)
        {
            Icon = icon;
            TranslateCode = textCode;
        }

        public string Icon { get; set; }

        public int TranslateCode { get; set; }

        public string Click { get; set; }

        public string Link { get; set; }

        public bool Selected { get; set; }

        public IEnumerable<MenuItem> SubItems { get; set; }
    }
}
