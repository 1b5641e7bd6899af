/*
 * One select-list entry: display text, value, and selected and disabled flags.
 */
namespace OBDALIA.Mobile.Interfaces
{
    public interface ISelectListItem
    {
        bool Disabled { get; set; }

        bool Selected { get; set; }

        string Text { get; set; }

        string Value { get; set; }
    }
}
