using Events.Data.Domain.Entities;
using Events.Services.Chat;

namespace Events.ViewModels
{
    /// <summary>
    /// One chat message as the message list shows it.
    /// </summary>
    public sealed class ChatMessageViewModel
    {
        private readonly ChatMessage _message;
        private readonly IChatSession _session;

        public ChatMessageViewModel(ChatMessage message, IChatSession session)
        {
            _message = message;
            _session = session;
        }

        public string Sender
        {
            get { return _message.Sender; }
        }

        public string Text
        {
            get { return _message.Text; }
        }

        /// <summary>
        /// Set by the chat room when the message was received.
        /// </summary>
        public bool IsOutgoing
        {
            get { return _message.IsOutgoing; }
        }
    }
}
