/*
 * Copies an object into a new instance of another type by reflection, matching properties by name.
 * ConvertDTOGeneric hands the work to ConvertTo, which calls itself for each property value and
 * list element, so nested objects and List<> properties are copied at every depth. A source that
 * is already of the target type is returned as it is, not copied.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace OBDALIA.Mobile.Auxiliary.Converter
{
    public static class Converter
    {
        /// <summary>
        /// Copies the same-named properties of source into a new T, lists and nested objects
        /// included. A property that T lacks, or cannot write, is left out.
        /// </summary>
        public static T ConvertDTOGeneric<T>(this object source)
        {
            return (T)ConvertTo(source, typeof(T));
        }

        private static object ConvertTo(object source, Type targetType)
        {
            if (source == null)
            {
                return targetType.IsValueType ? Activator.CreateInstance(targetType) : null;
            }
            if (targetType.IsInstanceOfType(source))
            {
                return source;
            }

            Type type = Nullable.GetUnderlyingType(targetType) ?? targetType;
            if (source is IEnumerable items && type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
            {
                IList list = (IList)Activator.CreateInstance(type);
                foreach (object item in items)
                {
                    // Each element is converted to the list's own element type, so a
                    // List<SearchedCustomer> becomes a List<SearchedCustomerModel>.
                    list.Add(ConvertTo(item, type.GetGenericArguments()[0]));
                }
                return list;
            }

            // The target type needs a public parameterless constructor, or
            // Activator.CreateInstance throws.
            object result = Activator.CreateInstance(type);
            foreach (var property in type.GetProperties())
            {
                var sourceProperty = source.GetType().GetProperty(property.Name);
                // Indexers, read-only target properties and names the source lacks are skipped.
                if (property.CanWrite && property.GetIndexParameters().Length == 0 && sourceProperty != null && sourceProperty.CanRead && sourceProperty.GetIndexParameters().Length == 0)
                {
                    property.SetValue(result, ConvertTo(sourceProperty.GetValue(source), property.PropertyType));
                }
            }
            return result;
        }
    }
}
