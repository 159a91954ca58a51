/*
 * Holds one chat message for JSON transport: sender name, sender id, text and send time are
 * serialized, and the outgoing flag stays local.
 */
using System;
using Newtonsoft.Json;

namespace Events.Data.Domain.Entities
{
    /// <summary>
    /// IsOutgoing is excluded from JSON, so it must be set again after deserializing.
    /// </summary>
    public sealed class ChatMessage
    {
        private string _sender;
        private string _senderId;
        private string _text;
        private DateTime _sendTime;
        private bool _isOutgoing;

        public ChatMessage()
        {
        }

        [JsonIgnore]
        public static ChatMessage Empty
        {
            get
            {
                // Builds a new instance on each read, so callers can change it freely. Text and
                // Sender are empty strings, SenderId stays null, and SendTime is DateTime's
                // default value.
                return new ChatMessage
                {
                    Text = string.Empty,
                    Sender = string.Empty,
                    SendTime = new DateTime(),
                };
            }
        }

        public string Sender
        {
            get { return _sender; }
            set { _sender = value; }
        }
        public string SenderId
        {
            get { return _senderId; }
            set { _senderId = value; }
        }
        public string Text
        {
            get { return _text; }
            set { _text = value; }
        }
        public DateTime SendTime
        {
            get { return _sendTime; }
            set { _sendTime = value; }
        }

        [JsonIgnore]
        public bool IsOutgoing
        {
            get { return _isOutgoing; }
            set { _isOutgoing = value; }
        }
    }
}
