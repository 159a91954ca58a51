// The service stand-ins' own hooks for the host and tests: what push, the hub and Flurry were given, posting into a chat room, delivering a push, the tables' folder.
using System.Collections.Generic;
using Android.Content;
using ByteSmith.WindowsAzure.Messaging;
using QuickBlox.Chat;

namespace Stubs.Services
{
    public static class ServicesHost
    {
        /// <summary>
        /// Registration ids PushClient.Register handed out and has not unregistered.
        /// </summary>
        public static readonly List<string> PushRegistrations = new List<string>();

        /// <summary>
        /// Registrations the notification hub was given.
        /// </summary>
        public static readonly List<Registration> HubRegistrations = new List<Registration>();

        /// <summary>
        /// The sessions and events Flurry was given, in order.
        /// </summary>
        public static readonly List<string> AnalyticsEvents = new List<string>();

        /// <summary>
        /// The folder holding one JSON file per mobile service table.
        /// </summary>
        public static string TablesFolder
        {
            get { return Microsoft.WindowsAzure.MobileServices.MobileServiceStore.Folder; }
        }

        /// <summary>
        /// Another member of the room, by login, sends a message body into the room (created if absent).
        /// </summary>
        public static void PostToChatRoom(string roomName, string login, string body)
        {
            ChatRoomRecord record;
            lock (ChatRoomRecord.All)
            {
                if (!ChatRoomRecord.All.TryGetValue(roomName, out record))
                {
                    record = new ChatRoomRecord(roomName);
                    ChatRoomRecord.All.Add(roomName, record);
                }
                if (!record.Members.Contains(login))
                {
                    record.Members.Add(login);
                }
            }
            record.Post(login, body);
        }

        /// <summary>
        /// The names of the chat rooms there are.
        /// </summary>
        public static List<string> ChatRooms()
        {
            lock (ChatRoomRecord.All)
            {
                return new List<string>(ChatRoomRecord.All.Keys);
            }
        }

        /// <summary>
        /// The messages sent into a room so far, as sender login and body.
        /// </summary>
        public static List<KeyValuePair<string, string>> ChatRoomMessages(string roomName)
        {
            lock (ChatRoomRecord.All)
            {
                ChatRoomRecord record;
                return ChatRoomRecord.All.TryGetValue(roomName, out record)
                    ? new List<KeyValuePair<string, string>>(record.Messages)
                    : new List<KeyValuePair<string, string>>();
            }
        }

        /// <summary>
        /// Delivers a GCM message with the given extras to the app's push receiver, as the device does.
        /// </summary>
        public static void DeliverPushMessage(IDictionary<string, string> extras)
        {
            var intent = new Intent(PushSharp.Client.PushClient.ActionReceive);
            foreach (var extra in extras)
            {
                intent.PutExtra(extra.Key, extra.Value);
            }
            Android.HostDevice.SendBroadcast(intent);
        }
    }
}
