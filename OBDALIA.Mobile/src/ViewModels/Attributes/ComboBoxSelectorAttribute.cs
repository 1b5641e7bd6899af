/*
 * Marks a property for the "ComboBoxWithSelection" UI hint, which MVC uses to pick an editor or
 * display template by that name. The attribute carries which list to offer (SelectorType) and
 * whether an empty entry is added. Both are set once through the constructor, while
 * SelectListProperty can only be given as a named argument.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace OBDALIA.Mobile.ViewModels.Attributes
{
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class ComboBoxSelectorAttribute : UIHintAttribute
    {
        public enum SelectorType
        {
            /// <summary>
            /// Undefined is 0, the value an unset SelectorType holds.
            /// </summary>
            Undefined,
            EmployeeOpenAssemblyOrder,
            Maingroup,
            Assortment,
            Group,
            Row,
            ProductionCostCenter,
            OrderCategory,
            PaymentCondition,
            DeliveryCondititon,
            DeliveryMethod
        }

        public ComboBoxSelectorAttribute.SelectorType Type { get; private set; }

        public bool WithEmptyEntry { get; private set; }

        public string SelectListProperty { get; set; }

        public bool AutoSubmit { get; private set; }

        public ComboBoxSelectorAttribute(ComboBoxSelectorAttribute.SelectorType type, bool withEmptyEntry) : base("ComboBoxWithSelection")
        {
            this.Type = type;
            this.WithEmptyEntry = withEmptyEntry;
        }
    }
}
