/*
 * Declares two attributes: one maps a member to a table and column, and the other is an empty
 * marker for properties. The mapping attribute also carries flags for no-update and identity
 * columns, a base property name, a required structure version and a data type. Each constructor
 * with arguments chains through the table-and-column constructor, so those two are set first and
 * each overload then adds its own fields. The four-argument version overload sets table and column
 * a second time with the same values.
 */
using System;

namespace OBDALIA.Mobile.ConnectionModels.Models
{
    /// <summary>
    /// AllowMultiple lets one element carry several mappings, and AttributeTargets.All allows the
    /// attribute on any kind of element.
    /// </summary>
    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public class DbFieldAttribute : Attribute
    {
        private string _BaseProperty;
        public string TableName { get; set; }
        public string ColumnName { get; set; }
        public bool NoUpdate { get; set; }
        public bool IsIdentityColumn { get; set; }
        public string BaseProperty
        {
            get { return _BaseProperty; }
            set
            {
                _BaseProperty = value;
            }
        }
        public Version RequiredStructureVersion { get; set; }
        public Type DataType { get; set; }
        #region constructors
        public DbFieldAttribute() { }

        public DbFieldAttribute(string tablename, string columnName)
            : this()
        {
            TableName = tablename;
            ColumnName = columnName;
        }

        public DbFieldAttribute(string tablename, string columnName, bool noUpdate)
            : this(tablename, columnName)
        {
            NoUpdate = noUpdate;
        }
        /// <summary>
        /// This constructor chains to the two-argument constructor rather than the noUpdate
        /// overload, so it sets NoUpdate itself.
        /// </summary>
        public DbFieldAttribute(string tablename, string columnName, bool noUpdate, bool isIdentityColumn)
            : this(tablename, columnName)
        {
            NoUpdate = noUpdate;
            IsIdentityColumn = isIdentityColumn;
        }
        public DbFieldAttribute(string tablename, string columnName, string baseProperty)
            : this(tablename, columnName)
        {
            _BaseProperty = baseProperty;
        }
        /// <summary>
        /// A null or whitespace version leaves RequiredStructureVersion null. Text such as "2.1"
        /// becomes Version 2.1, and text that Version cannot parse throws while the attribute is
        /// being constructed.
        /// </summary>
        public DbFieldAttribute(string tablename, string columnName, string baseProperty, string requiredStructureVersion)
            : this(tablename, columnName)
        {
            TableName = tablename;
            ColumnName = columnName;
            _BaseProperty = baseProperty;
            if (!string.IsNullOrWhiteSpace(requiredStructureVersion))
            {
                RequiredStructureVersion = new Version(requiredStructureVersion);
            }
        }
        #endregion
    }
    /// <summary>
    /// Unlike DbFieldAttribute, this marker is allowed only on properties.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = true)]
    public class IgnoreDbField:Attribute
    {
        
    }
}
