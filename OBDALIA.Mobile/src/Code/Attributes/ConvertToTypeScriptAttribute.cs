/*
 * Marks a class for export as a TypeScript interface, with base class members folded into it and
 * methods left out.
 */
using Reinforced.Typings.Ast;
using Reinforced.Typings.Ast.TypeNames;
using Reinforced.Typings.Attributes;
using Reinforced.Typings.Visitors.TypeScript;
using OBDALIA.Mobile.ViewModels.Attributes;
using static Reinforced.Typings.TypeExtensions;

namespace OBDALIA.Mobile.Code.Attributes
{
  public sealed class ConvertToTypescriptAttribute : TsInterfaceAttribute
  {
    public ConvertToTypescriptAttribute()
    {
      FlattenHierarchy = true;
      AutoExportMethods = false;
    }
  }
}
