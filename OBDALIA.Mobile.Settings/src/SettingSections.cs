namespace OBDALIA.Mobile.Settings
{
    /// <summary>
    /// Sections of the settings file.
    /// </summary>
    public enum SettingSections
    {
        ConnectionLCWebService
    }

    /// <summary>
    /// Who may change the settings of a section.
    /// </summary>
    public enum SettingAccessibilityLevels
    {
        Administrator
    }
}
