/*
 * Entity classes for the local store. BaseUserClass adds the owner and timestamp columns that
 * BaseAccessGeneric fills on create and filters on read. State holds one stored value keyed by a
 * Guid, with required Area, Controller, Action and ModelName strings.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace OBDALIA.Mobile.Data.TempDB
{
    public class State : BaseUserClass
    {
        [Key]
        public Guid StateID { get; set; }

        public string Value { get; set; }

        [Required]
        [MaxLength(128)]
        public string Area { get; set; }

        [Required]
        [MaxLength(128)]
        public string Controller { get; set; }

        [Required]
        [MaxLength(128)]
        public string Action { get; set; }

        [Required]
        [MaxLength(256)]
        public string ModelName { get; set; }
    }

    /// <summary>
    /// Owner columns: DataBase and UserName come from the ConnectionState at creation, and together
    /// they decide which rows a reader can see.
    /// </summary>
    public class BaseUserClass
    {
        [Required]
        [MaxLength(20)]
        public string DataBase { get; set; }

        [Required]
        [MaxLength(20)]
        public string UserName { get; set; }

        [Required]
        public DateTime CreateDate { get; set; }

        [Required]
        public DateTime LastEditDate { get; set; }
    }
}
