/*
 * Lists the three value types a setting can hold; Type_String is the default.
 */
namespace OBDALIA.Mobile.ViewModels.Models.Administration.Settings
{
    public enum SettingType
    {
        Type_String,
        Type_Decimal,
        Type_Smallint
    }
}
