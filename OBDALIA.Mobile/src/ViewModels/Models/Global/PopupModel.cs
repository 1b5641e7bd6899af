namespace OBDALIA.Mobile.ViewModels.Models.Global
{
    /// <summary>
    /// Describes a popup: its buttons on each side, the view it renders, and the title, body and
    /// footer texts.
    /// </summary>
    public class PopupModel : BaseModel
    {
        public ButtonTemplate[] PopupButtonsLeft { get; set; }

        public ButtonTemplate[] PopupButtonsRight { get; set; }

        public string PopupId { get; set; }

        public string PopupViewName { get; set; }

        /// <summary>
        /// Null leaves the popup type unset.
        /// </summary>
        public PopupType? PopupType { get; set; }

        // Es ist möglich, den Titel, den Body und Footer des Popups mit '$[view|area].TitleTextHere$' zu übergeben.
        // Es wird einfach per Replace-Funktion der PlaceHolder mit dem entsprechenden Text im Backend ersetzt.
        public string PopupTitle { get; set; }

        public string PopupBody { get; set; }

        public string PopupFooter { get; set; }

        public string PopupBackDrop { get; set; }
    }
}
