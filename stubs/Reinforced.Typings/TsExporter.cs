// Stand-in for the NuGet package Reinforced.Typings: builds the tree from the classes of an
// assembly that carry a TsInterfaceAttribute and hands it to a visitor.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Reinforced.Typings.Ast;
using Reinforced.Typings.Ast.TypeNames;
using Reinforced.Typings.Attributes;
using Reinforced.Typings.Visitors.TypeScript;

namespace Reinforced.Typings
{
  public static class TsExporter
  {
    /// <summary>
    /// Exports every public class of the assembly that carries a TsInterfaceAttribute (or one
    /// derived from it) as an interface, grouped by namespace, namespaces and interfaces in name
    /// order, and lets the visitor write each namespace.
    /// </summary>
    public static void Export(Assembly assembly, TypeScriptExportVisitor visitor)
    {
      var marked = assembly.GetExportedTypes()
        .Where(t => !t.IsGenericTypeDefinition && t.GetCustomAttribute<TsInterfaceAttribute>(false) != null)
        .ToList();

      foreach (var group in marked.GroupBy(t => t.Namespace ?? "").OrderBy(g => g.Key, StringComparer.Ordinal))
      {
        var ns = new RtNamespace { Name = group.Key };
        foreach (var type in group.OrderBy(t => InterfaceName(t), StringComparer.Ordinal))
        {
          ns.Interfaces.Add(BuildInterface(type, type.GetCustomAttribute<TsInterfaceAttribute>(false), marked));
        }
        visitor.Visit(ns);
      }
    }

    private static RtInterface BuildInterface(Type type, TsInterfaceAttribute attribute, List<Type> marked)
    {
      var node = new RtInterface { Name = InterfaceName(type) };

      // The class itself, or with FlattenHierarchy the class and its bases up to object; base
      // members come first, and a member hidden by a derived one of the same name is written once.
      var levels = new List<Type>();
      for (var t = type; t != null && t != typeof(object); t = attribute.FlattenHierarchy ? t.BaseType : null)
      {
        levels.Insert(0, t);
      }

      var flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
      var fields = new List<RtField>();
      foreach (var level in levels)
      {
        // Public properties and fields, and properties implemented explicitly for an interface
        // (their names carry the interface's name and a dot). Indexers are left out.
        var members = level.GetProperties(flags)
          .Where(p => p.GetIndexParameters().Length == 0 && (p.GetMethod?.IsPublic == true || p.Name.Contains('.')))
          .Select(p => (Member: (MemberInfo)p, Name: p.Name, Type: p.PropertyType))
          .Concat(level.GetFields(flags).Where(f => f.IsPublic).Select(f => (Member: (MemberInfo)f, Name: f.Name, Type: f.FieldType)))
          .OrderBy(m => m.Member.MetadataToken);

        foreach (var (member, name, memberType) in members)
        {
          var typeName = member.GetCustomAttribute<TsPropertyAttribute>()?.Type ?? TypeName(memberType, marked);
          fields.RemoveAll(f => f.Identifier.IdentifierName == name);
          fields.Add(new RtField { Identifier = new RtIdentifier(name), Type = new RtSimpleTypeName(typeName) });
        }
      }

      node.Fields.AddRange(fields);
      return node;
    }

    /// <summary>
    /// The TypeScript type for a C# type: a nullable value type gives the type of its value,
    /// collections give arrays, dictionaries index signatures, enums number, exported classes their
    /// full name and all other types any.
    /// </summary>
    private static string TypeName(Type type, List<Type> marked)
    {
      type = Nullable.GetUnderlyingType(type) ?? type;

      if (type == typeof(void)) return "void";
      if (type == typeof(object)) return "any";
      if (type == typeof(bool)) return "boolean";
      if (type == typeof(string) || type == typeof(char) || type == typeof(Guid) || type == typeof(TimeSpan)) return "string";
      if (type == typeof(DateTime) || type == typeof(DateTimeOffset)) return "Date";
      if (type.IsPrimitive || type == typeof(decimal) || type.IsEnum) return "number";
      if (type.IsArray) return TypeName(type.GetElementType(), marked) + "[]";

      var dictionary = GenericInterface(type, typeof(IDictionary<,>));
      if (dictionary != null)
      {
        var args = dictionary.GetGenericArguments();
        return $"{{ [key: {TypeName(args[0], marked)}]: {TypeName(args[1], marked)} }}";
      }

      var enumerable = GenericInterface(type, typeof(IEnumerable<>));
      if (enumerable != null) return TypeName(enumerable.GetGenericArguments()[0], marked) + "[]";
      if (typeof(IEnumerable).IsAssignableFrom(type)) return "any[]";
      if (type.IsGenericType || type.IsGenericParameter) return "any";

      return marked.Contains(type) ? FullName(type) : "any";
    }

    private static Type GenericInterface(Type type, Type definition)
    {
      if (type.IsGenericType && type.GetGenericTypeDefinition() == definition) return type;
      return type.GetInterfaces().FirstOrDefault(i => i.IsGenericType && i.GetGenericTypeDefinition() == definition);
    }

    /// <summary>
    /// The name of a type inside its namespace; a nested type is joined to its outer type with a dot.
    /// </summary>
    private static string InterfaceName(Type type)
    {
      return type.IsNested ? InterfaceName(type.DeclaringType) + "." + type.Name : type.Name;
    }

    private static string FullName(Type type)
    {
      return string.IsNullOrEmpty(type.Namespace) ? InterfaceName(type) : type.Namespace + "." + InterfaceName(type);
    }
  }
}
