/*
 * Collects a titled report of messages plus buttons. Its title's level is derived from the levels
 * of all messages whenever messages are added through the constructor or AddMessage. Adding
 * through Messages directly, or replacing Messages, leaves the title level unchanged.
 */
using Microsoft.AspNetCore.Mvc.Rendering;
using System.Collections.Generic;
using System.Linq;
using OBDALIA.Mobile.Code.Attributes;

namespace OBDALIA.Mobile.ViewModels.Models.Global
{
    [ConvertToTypescript]
    public class DisplayReportModel
    {
        public DisplayMessageModel Title { get; set; } = new DisplayMessageModel();

        public DisplayMessagesListModel Messages { get; set; } = new DisplayMessagesListModel();

        public List<ButtonModel> Buttons { get; set; } = new List<ButtonModel>();

        public bool WithIndividualMessages { get; set; }

        public bool ShowCloseButton { get; set; } = true;

        public DisplayReportModel() { }

        /// <summary>
        /// A null title keeps the empty default title rather than replacing it.
        /// </summary>
        public DisplayReportModel(string title) : this()
        {
            if (title != null)
            {
                Title = new DisplayMessageModel(title);
            }
        }

        public DisplayReportModel(string title, IEnumerable<DisplayMessageModel> messages) : this(title)
        {
            // With null or no messages, SetTitleLevel is not run, so the title keeps its default
            // level.
            if (messages != null && messages.Any())
            {
                Messages.AddRange(messages);
                SetTitleLevel();
            }
        }

        public DisplayMessageModel AddMessage(string text)
        {
            // The level is computed after the new message is added, so it reflects every message.
            var message = Messages.Add(text);
            SetTitleLevel();
            return message;
        }

        public DisplayMessageModel AddMessage(string text, DisplayMessageLevel level)
        {
            var message = Messages.Add(text, level);
            SetTitleLevel();
            return message;
        }

        /// <summary>
        /// If every message shares one level, that level is used. For example, two Success messages
        /// give Success. Mixed levels fall to the highest underlying enum value, so [Info, Warning]
        /// yields whichever of the two ranks higher in DisplayMessageLevel. An empty list satisfies
        /// the first All check and gives Success.
        /// </summary>
        private void SetTitleLevel()
        {
            if (Messages.All(x => x.Level == DisplayMessageLevel.Success))
            {
                Title.Level = DisplayMessageLevel.Success;
            }
            else if (Messages.All(x => x.Level == DisplayMessageLevel.Warning))
            {
                Title.Level = DisplayMessageLevel.Warning;
            }
            else if (Messages.All(x => x.Level == DisplayMessageLevel.Error))
            {
                Title.Level = DisplayMessageLevel.Error;
            }
            else if (Messages.All(x => x.Level == DisplayMessageLevel.Info))
            {
                Title.Level = DisplayMessageLevel.Info;
            }
            else
            {
                Title.Level = Messages.Select(x => x.Level).Max();
            }
        }
    }
}
