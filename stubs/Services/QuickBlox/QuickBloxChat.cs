// Stand-in of the QuickBlox chat module and Smack: rooms, members and messages kept in process, each message delivered to every listener of the room.
using System;
using System.Collections.Generic;
using Android.Runtime;
using Com.Quickblox.Module.Chat.Listeners;
using Org.Jivesoftware.Smack.Packet;
using QuickBlox.Chat;
using QuickBlox.Users.Model;

namespace Org.Jivesoftware.Smack.Packet
{
    public class Message : Java.Lang.Object
    {
        private readonly string _body;

        internal Message(string body, Type type)
        {
            _body = body;
            MessageType = type;
        }

        internal Type MessageType { get; private set; }

        public string GetBody()
        {
            return _body;
        }

        public sealed class Type : Java.Lang.Object
        {
            private readonly string _name;

            private Type(string name)
            {
                _name = name;
            }

            /// <summary>
            /// Only normal, chat and groupchat exist here, while Smack's Message.Type also has
            /// headline and error.
            /// </summary>
            public static readonly Type Normal = new Type("normal");
            public static readonly Type Chat = new Type("chat");
            public static readonly Type Groupchat = new Type("groupchat");

            public override string ToString()
            {
                return _name;
            }
        }
    }
}

namespace Com.Quickblox.Module.Chat.Listeners
{
    public interface IChatMessageListener : IJavaObject
    {
        bool Accept(Message.Type messageType);

        void ProcessMessage(Message message);
    }

    public interface ISessionListener : IJavaObject
    {
        void OnLoginSuccess();

        void OnLoginError();

        void OnDisconnect();

        void OnDisconnectOnError(Java.Lang.Exception exception);
    }

    public interface IRoomListener : IJavaObject
    {
        void OnCreatedRoom(QBChatRoom room);

        void OnJoinedRoom(QBChatRoom room);

        void OnError(string error);
    }

    public interface IRoomReceivingListener : IJavaObject
    {
        void OnReceiveRooms(IList<QBChatRoom> rooms);
    }
}

namespace Com.Quickblox.Module.Chat.Smack
{
    public class SmackAndroid : Java.Lang.Object
    {
        /// <summary>
        /// Returns a bare object and initializes nothing, unlike Smack, which sets itself up for
        /// Android here.
        /// </summary>
        public static SmackAndroid Init(Android.Content.Context context)
        {
            return new SmackAndroid();
        }
    }
}

namespace QuickBlox.Chat
{
    /// <summary>
    /// The room as the server keeps it: its members and every message sent into it.
    /// </summary>
    internal sealed class ChatRoomRecord
    {
        public ChatRoomRecord(string name)
        {
            Name = name;
        }

        public readonly string Name;
        public readonly List<string> Members = new List<string>();
        public readonly List<KeyValuePair<string, string>> Messages = new List<KeyValuePair<string, string>>();
        public readonly List<QBChatRoom> Joined = new List<QBChatRoom>();

        internal static readonly Dictionary<string, ChatRoomRecord> All = new Dictionary<string, ChatRoomRecord>();

        public void Post(string from, string body)
        {
            List<QBChatRoom> joined;
            lock (All)
            {
                Messages.Add(new KeyValuePair<string, string>(from, body));
                joined = new List<QBChatRoom>(Joined);
            }
            var message = new Message(body, Message.Type.Groupchat);
            foreach (var room in joined)
            {
                room.Deliver(message);
            }
        }
    }

    /// <summary>
    /// One member's view of a joined room.
    /// </summary>
    public class QBChatRoom : Java.Lang.Object
    {
        private readonly List<IChatMessageListener> _listeners = new List<IChatMessageListener>();

        internal QBChatRoom(ChatRoomRecord record, string login)
        {
            Record = record;
            Login = login;
        }

        internal ChatRoomRecord Record { get; private set; }

        internal string Login { get; private set; }

        public void AddMessageListener(IChatMessageListener listener)
        {
            lock (_listeners)
            {
                _listeners.Add(listener);
            }
        }

        public void SendMessage(string body)
        {
            Record.Post(Login, body);
        }

        internal void Deliver(Message message)
        {
            List<IChatMessageListener> listeners;
            lock (_listeners)
            {
                listeners = new List<IChatMessageListener>(_listeners);
            }
            foreach (var listener in listeners)
            {
                if (listener.Accept(message.MessageType))
                {
                    listener.ProcessMessage(message);
                }
            }
        }
    }

    public class QBChatService : Java.Lang.Object
    {
        private static readonly QBChatService _instance = new QBChatService();
        private QBUUser _user;
        private readonly List<QBChatRoom> _rooms = new List<QBChatRoom>();

        public static QBChatService Instance
        {
            get { return _instance; }
        }

        public bool IsLoggedIn
        {
            get { return _user != null; }
        }

        /// <summary>
        /// The user is checked only against the accounts QBUsers.SignUp keeps in process, while the
        /// real service logs in to the QuickBlox chat server over XMPP.
        /// </summary>
        public void LoginWithUser(QBUUser user, ISessionListener listener)
        {
            var account = user == null ? null : QuickBlox.Users.QBUsers.Find(user.Login, user.Password);
            _user = account;
            if (account != null)
            {
                listener.OnLoginSuccess();
            }
            else
            {
                listener.OnLoginError();
            }
        }

        public bool Logout()
        {
            if (_user == null)
            {
                return false;
            }
            foreach (var room in new List<QBChatRoom>(_rooms))
            {
                LeaveRoom(room);
            }
            _user = null;
            return true;
        }

        public void GetRooms(IRoomReceivingListener listener)
        {
            var rooms = new List<QBChatRoom>();
            lock (ChatRoomRecord.All)
            {
                foreach (var record in ChatRoomRecord.All.Values)
                {
                    rooms.Add(new QBChatRoom(record, _user == null ? null : _user.Login));
                }
            }
            listener.OnReceiveRooms(rooms);
        }

        /// <summary>
        /// membersOnly and persistent are ignored here, while the real service applies them as
        /// settings of the new room.
        /// </summary>
        public void CreateRoom(string roomName, bool membersOnly, bool persistent, IRoomListener listener)
        {
            if (_user == null)
            {
                listener.OnError("Not logged in");
                return;
            }
            bool created = false;
            QBChatRoom room;
            lock (ChatRoomRecord.All)
            {
                ChatRoomRecord record;
                if (!ChatRoomRecord.All.TryGetValue(roomName, out record))
                {
                    record = new ChatRoomRecord(roomName);
                    ChatRoomRecord.All.Add(roomName, record);
                    created = true;
                }
                if (!record.Members.Contains(_user.Login))
                {
                    record.Members.Add(_user.Login);
                }
                room = new QBChatRoom(record, _user.Login);
                record.Joined.Add(room);
                _rooms.Add(room);
            }
            if (created)
            {
                listener.OnCreatedRoom(room);
            }
            else
            {
                listener.OnJoinedRoom(room);
            }
        }

        /// <summary>
        /// Empty here, so no presence is ever sent, while the real service sends presence at each
        /// interval.
        /// </summary>
        public void StartAutoSendPresence(int interval)
        {
        }

        public void StopAutoSendPresence()
        {
        }

        public void LeaveRoom(QBChatRoom room)
        {
            lock (ChatRoomRecord.All)
            {
                room.Record.Joined.Remove(room);
                room.Record.Members.Remove(room.Login);
                _rooms.Remove(room);
            }
        }
    }
}
