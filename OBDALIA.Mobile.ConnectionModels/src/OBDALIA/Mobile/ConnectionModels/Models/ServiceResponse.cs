/*
 * Base data contract for responses, made up of a status plus an optional list of messages.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace OBDALIA.Mobile.ConnectionModels.Models
{
    [DataContract]
    public class ServiceResponse
    {
        [DataMember]
        public ResponseStatus Status { get; set; }

        /// <summary>
        /// This value is computed from Status and has no DataMember, so it is not serialised and is
        /// recomputed on the receiving side.
        /// </summary>
        public bool IsSuccessful =>  Status == ResponseStatus.Success;

        [DataMember]
        public List<Message> Messages { get; set; }

        /// <summary>
        /// The list is created on first use, so Messages stays null until a message is added.
        /// </summary>
        public void AddMessage(int? code, string text, MessageLevel messageLevel = MessageLevel.Info)
        {
            if (Messages == null)
                Messages = new List<Message>();

            Messages.Add(new Message(code, text, messageLevel));
        }

        /// <summary>
        /// This overload behaves like the coded one but stores a null code.
        /// </summary>
        public void AddMessage(string text, MessageLevel messageLevel = MessageLevel.Info)
        {
            if (Messages == null)
                Messages = new List<Message>();

            Messages.Add(new Message(null, text, messageLevel));
        }
    }
}
