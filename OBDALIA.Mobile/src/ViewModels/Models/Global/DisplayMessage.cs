/*
 * Models user-facing messages, each a text with a level, and a list of them. The list's Add
 * overloads build the message, append it and return it, so a caller can still change the message
 * after adding it.
 */
using System.Collections.Generic;
using OBDALIA.Mobile.Code.Attributes;

namespace OBDALIA.Mobile.ViewModels.Models.Global
{
    [ConvertToTypescript]
    public class DisplayMessageModel
    {
        public string Text { get; set; }

        public DisplayMessageLevel Level { get; set; }

        public DisplayMessageModel() { }

        /// <summary>
        /// A message given only text defaults to the Info level.
        /// </summary>
        public DisplayMessageModel(string text) : this(text, DisplayMessageLevel.Info) { }

        public DisplayMessageModel(string text, DisplayMessageLevel level)
        {
            Text = text;
            Level = level;
        }
    }

    [ConvertToTypescript]
    public class DisplayMessagesListModel : List<DisplayMessageModel>
    {
        /// <summary>
        /// This overloads List.Add by parameter type, so Add(DisplayMessageModel) from the base
        /// class stays usable as well.
        /// </summary>
        public DisplayMessageModel Add(string text)
        {
            var message = new DisplayMessageModel(text);
            base.Add(message);
            return message; 
        }

        public DisplayMessageModel Add(string text, DisplayMessageLevel level)
        {
            var message = new DisplayMessageModel(text, level);
            base.Add(message);
            return message;
        }
    }
}
