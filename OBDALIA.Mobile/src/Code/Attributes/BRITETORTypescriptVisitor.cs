/*
 * Changes the TypeScript export so that types from mapped C# namespaces appear under BRITETOR
 * namespaces. Namespaces are renamed before the base visitor writes them. Each field is written by
 * hand as "name: type;", with the same prefix mapping applied to its type text and " | null"
 * appended when it is nullable. A comment line is emitted for each namespace rename and each
 * changed field type, and fields whose identifier contains a dot are skipped.
 */
using Reinforced.Typings;
using Reinforced.Typings.Ast;
using Reinforced.Typings.Ast.TypeNames;
using Reinforced.Typings.Visitors.TypeScript;
using System.Collections.Generic;
using System.IO;
using static Reinforced.Typings.TypeExtensions;

namespace OBDALIA.Mobile.Code.Attributes
{
  /// <summary>
  /// Export visitor that moves the listed C# namespaces into the BRITETOR namespaces in the
  /// generated TypeScript.
  /// </summary>
  public class BRITETORTypescriptVisitor : TypeScriptExportVisitor
  {
    /// <summary>
    /// Keys are matched as prefixes in dictionary order. Two source namespaces both map to
    /// BRITETOR.API.Models, so their types end up together there.
    /// </summary>
    private readonly Dictionary<string, string> Mappings = new Dictionary<string, string> {
      { "OBDALIA.Mobile.ViewModels.Models", "BRITETOR.API.Models" },
      { "OBDALIA.Mobile.Scripts.API.Models", "BRITETOR.API.Models" },
      { "Microsoft.AspNetCore.Mvc.Rendering", "BRITETOR.API.Others" }
    };

    public BRITETORTypescriptVisitor(TextWriter writer, ExportContext exportContext) : base(writer, exportContext)
    {
    }

    /// <summary>
    /// If the text starts with a key, every occurrence of that key in it is replaced. For example,
    /// "OBDALIA.Mobile.ViewModels.Models.Inventory" becomes "BRITETOR.API.Models.Inventory", and
    /// text matching no key comes back unchanged.
    /// </summary>
    private string Convert(string s)
    {
      foreach (var from in Mappings.Keys)
      {
        if (s.StartsWith(from))
        {
          s = s.Replace(from, Mappings[from]);
        }
      }

      return s;
    }

    public override void Visit(RtNamespace node)
    {
      var oldName = node.Name;
      // Renamed before base.Visit so that the namespace header written by the base visitor uses
      // the new name.
      node.Name = Convert(node.Name);
      if (oldName != node.Name)
      {
        WriteLine($"\t//{oldName} => {node.Name}");
      }
      base.Visit(node);
    }

    public override void Visit(RtField node)
    {
      var type = Convert(node.Type.ToString());
      // The suffix depends on IsNullable applied to the runtime type of the node.Type object.
      var nullable = node.Type.GetType().IsNullable() ? " | null" : "";

      if (node.Type.ToString() != type)
      {
        // Written before the dot check, so skipped fields still get their type note.
        WriteLine($"\t\t// TYPE-INFO: {node.Type.GetType()}({nullable}) => {type}");
      }

      if (node.Identifier.IdentifierName.Contains("."))
      {
        WriteLine($"\t\t// IGNORE: {node.Identifier}");
        return;
      }

      // base.Visit is not called for fields, so this line is the whole output for the field.
      WriteLine($"\t\t{node.Identifier}: {type}{nullable};");
    }
  }
}
