/*
 * Event arguments that carry one received ChatMessage. The message is set in the constructor and
 * exposed read-only.
 */
namespace Events.Services.Chat
{
    using System;
    using Data.Domain.Entities;

    public sealed class MessageReceivedEventArgs : EventArgs
    {
        private readonly ChatMessage _message;

        public MessageReceivedEventArgs(ChatMessage message)
        {
            _message = message;
        }

        public ChatMessage Message
        {
            get
            {
                return this._message;
            }
        }
    }
}
