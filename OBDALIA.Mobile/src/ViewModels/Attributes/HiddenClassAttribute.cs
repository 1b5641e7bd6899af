/*
 * Marker attribute for classes; it carries no data, only presence.
 */
using System;

namespace OBDALIA.Mobile.ViewModels.Attributes
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class HiddenClassAttribute : Attribute
    {
        public HiddenClassAttribute() { }
    }
}
