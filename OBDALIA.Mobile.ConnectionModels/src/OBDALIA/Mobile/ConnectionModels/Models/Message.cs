/*
 * A text message with an optional numeric code and a level; the parameterless constructor leaves
 * the level at the enum's default value.
 */
namespace OBDALIA.Mobile.ConnectionModels.Models
{
    public class Message
    {
        public int? Code { get; set; }

        public string Text { get; set; }

        public MessageLevel MessageLevel { get; set; }

        public Message()
        {

        }

        /// <summary>
        /// A null code is allowed, and the level is Info when it is omitted.
        /// </summary>
        public Message(int? code, string text, MessageLevel messageLevel = MessageLevel.Info)
        {
            Code = code;
            Text = text;
            MessageLevel = messageLevel;
        }
    }
}
