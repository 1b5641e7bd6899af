// Stand-in for the NuGet package Reinforced.Typings: the attributes that mark what is exported.
using System;

namespace Reinforced.Typings.Attributes
{
  /// <summary>
  /// Exports the class it is placed on as a TypeScript interface (see TsExporter).
  /// </summary>
  [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Interface, Inherited = false)]
  public class TsInterfaceAttribute : Attribute
  {
    /// <summary>
    /// When true, the members of all base classes are written into the interface too; when false,
    /// only the class's own members are.
    /// </summary>
    public bool FlattenHierarchy { get; set; }

    /// <summary>
    /// Methods are not exported, whatever this is set to.
    /// </summary>
    public bool AutoExportMethods { get; set; }
  }

  /// <summary>
  /// Changes how one property is exported.
  /// </summary>
  [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
  public class TsPropertyAttribute : Attribute
  {
    /// <summary>
    /// The TypeScript type written for the property instead of the one made from its C# type.
    /// </summary>
    public string Type { get; set; }
  }
}
