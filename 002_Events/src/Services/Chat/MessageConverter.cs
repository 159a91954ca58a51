/*
 * Converts ChatMessage to and from JSON using Newtonsoft.Json. Serialize sends a copy in which
 * only Sender is escaped, while Text, SenderId and SendTime are copied as they are. Parse turns
 * &quot; back into quotes, deserializes, then unescapes Text, SenderId and Sender. Parse returns
 * null if any step throws.
 */
namespace Events.Services.Chat
{
    using System.Collections.Generic;
    using Data.Domain.Entities;
    using System;
    using Newtonsoft.Json;

    public static class MessageConverter
    {
        private const string AmpChar = "&";
        private const string AmpEscaped = "&amp;";
        /// <summary>
        /// Each key is replaced by its value when escaping, and the reverse when unescaping. The
        /// double quote becomes a backslash followed by a quote, so a"b becomes a\"b.
        /// </summary>
        private static readonly IDictionary<string, string> CharactersEscapeTable = new Dictionary<string, string>
        {
            {"<", "&lt;"},
            {">", "&gt;"},
            { "\"", @"\""" },
        };

        private static string EscapeText(string text)
        {
            // Ampersands are escaped first so the entities added next are not escaped twice.
            // Example: "<" becomes "&lt;", not "&amp;lt;".
            string result = text.Replace(AmpChar, AmpEscaped);
            foreach (KeyValuePair<string, string> entry in CharactersEscapeTable)
            {
                result = result.Replace(entry.Key, entry.Value);
            }      
            return result;
        }

        private static string UnescapeText(string text)
        {
            // Reverses the order of EscapeText: "&amp;lt;" becomes "&lt;" here and then "<" in the
            // loop.
            string result = text.Replace(AmpEscaped, AmpChar);
            foreach (KeyValuePair<string, string> entry in CharactersEscapeTable)
            {
                result = result.Replace(entry.Value, entry.Key);
            }    

            return result;
        }
    
        public static string Serialize(ChatMessage message)
        {
            // The copy keeps the caller's message unchanged.
            ChatMessage escaped = CreateEscapedMessage(message);
            return JsonConvert.SerializeObject(escaped);
        }

        private static ChatMessage CreateEscapedMessage(ChatMessage message)
        {
            ChatMessage escaped = new ChatMessage
                {
                    Sender = EscapeText(message.Sender),
                    Text = message.Text,
                    SenderId = message.SenderId,
                    SendTime = message.SendTime,                   
                };
            return escaped;
        }

        private static void UnescapeMessage(ChatMessage message)
        {
            // Each of the three fields goes through UnescapeText. If any of them is null, Replace
            // throws and Parse returns null.
            message.Text = UnescapeText(message.Text);
            message.SenderId = UnescapeText(message.SenderId);
            message.Sender = UnescapeText(message.Sender);
        }
    
        public static ChatMessage Parse(string data)
        {
            try
            {
                // &quot; entities are turned back into quotes before deserializing. A null data
                // throws here, inside the try.
                ChatMessage message = JsonConvert.DeserializeObject<ChatMessage>(data.Replace("&quot;","\""));
                UnescapeMessage(message);
            return message;
            }
            catch (Exception)
            {
               // Any failure, including invalid JSON, returns null instead of an exception, so
               // callers must check for null.
               return null;     
            }           
        }
    }
}
