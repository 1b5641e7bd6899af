// Stand-in for the NuGet package Reinforced.Typings: the export context and type helpers.
using System;

namespace Reinforced.Typings
{
  /// <summary>
  /// Settings of one export run, handed to the visitor. Nothing in them is needed yet.
  /// </summary>
  public class ExportContext
  {
  }

  public static class TypeExtensions
  {
    /// <summary>
    /// True for a nullable value type (Nullable&lt;T&gt;, e.g. int?).
    /// </summary>
    public static bool IsNullable(this Type type)
    {
      return Nullable.GetUnderlyingType(type) != null;
    }
  }
}
