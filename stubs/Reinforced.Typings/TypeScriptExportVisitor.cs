// Stand-in for the NuGet package Reinforced.Typings: the visitor that writes the tree as TypeScript.
using System.IO;
using Reinforced.Typings.Ast;

namespace Reinforced.Typings.Visitors.TypeScript
{
  /// <summary>
  /// Writes namespaces, interfaces and fields as TypeScript, one line each, indented with tabs.
  /// Derived classes override a Visit method to change what is written.
  /// </summary>
  public class TypeScriptExportVisitor
  {
    private readonly TextWriter writer;

    public TypeScriptExportVisitor(TextWriter writer, ExportContext exportContext)
    {
      this.writer = writer;
    }

    public virtual void Visit(RtNamespace node)
    {
      WriteLine($"namespace {node.Name} {{");
      foreach (var item in node.Interfaces)
      {
        Visit(item);
      }
      WriteLine("}");
    }

    public virtual void Visit(RtInterface node)
    {
      WriteLine($"\texport interface {node.Name} {{");
      foreach (var field in node.Fields)
      {
        Visit(field);
      }
      WriteLine("\t}");
    }

    public virtual void Visit(RtField node)
    {
      WriteLine($"\t\t{node.Identifier}: {node.Type};");
    }

    protected void WriteLine(string text)
    {
      writer.WriteLine(text);
    }
  }
}
