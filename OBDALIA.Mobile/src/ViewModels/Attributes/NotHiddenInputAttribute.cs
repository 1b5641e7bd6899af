/*
 * Marker attribute for properties; it carries no data, only presence.
 */
using System;

namespace OBDALIA.Mobile.ViewModels.Attributes
{
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class NotHiddenInputAttribute : Attribute
    {
        public NotHiddenInputAttribute() { }
    }
}
