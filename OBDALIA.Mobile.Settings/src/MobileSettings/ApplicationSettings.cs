/*
 * Defines two attributes that each store one name given at construction, one placed on classes and
 * one on properties.
 */
using System;
using OBDALIA.Mobile.Settings;

namespace OBDALIA.Mobile.Settings.MobileSettings{

    /// <summary>
    /// Inherited = true lets derived classes see the base class's name.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, Inherited = true)]
    public class SectionNameAttribute : Attribute
    {
        public string Name { get; set; }

        public SectionNameAttribute(string name)
        {
            this.Name = name;
        }
    }

    [AttributeUsage(AttributeTargets.Property, Inherited = true)]
    public class SettingNameAttribute : Attribute
    {
        public string Name { get; set; }

        public SettingNameAttribute(string name)
        {
            this.Name = name;
        }
    }
}
