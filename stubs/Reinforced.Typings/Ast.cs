// Stand-in for the NuGet package Reinforced.Typings: the tree that the exporter builds and a
// visitor writes out.
using System.Collections.Generic;
using Reinforced.Typings.Ast.TypeNames;

namespace Reinforced.Typings.Ast
{
  /// <summary>
  /// A TypeScript namespace with the interfaces in it.
  /// </summary>
  public class RtNamespace
  {
    public string Name { get; set; }

    public List<RtInterface> Interfaces { get; } = new List<RtInterface>();
  }

  /// <summary>
  /// A TypeScript interface with its fields.
  /// </summary>
  public class RtInterface
  {
    public string Name { get; set; }

    public List<RtField> Fields { get; } = new List<RtField>();
  }

  /// <summary>
  /// One member of an interface: "Identifier: Type;".
  /// </summary>
  public class RtField
  {
    public RtIdentifier Identifier { get; set; }

    public RtSimpleTypeName Type { get; set; }
  }

  /// <summary>
  /// The name of a member.
  /// </summary>
  public class RtIdentifier
  {
    public RtIdentifier(string identifierName)
    {
      IdentifierName = identifierName;
    }

    public string IdentifierName { get; set; }

    public override string ToString() => IdentifierName;
  }
}

namespace Reinforced.Typings.Ast.TypeNames
{
  /// <summary>
  /// A TypeScript type written as text, e.g. "number", "string[]" or a full interface name.
  /// </summary>
  public class RtSimpleTypeName
  {
    public RtSimpleTypeName(string typeName)
    {
      TypeName = typeName;
    }

    public string TypeName { get; set; }

    public override string ToString() => TypeName;
  }
}
