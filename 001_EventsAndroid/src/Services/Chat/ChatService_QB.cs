/*
 * Connects the app to a hosted chat service and wraps its group rooms. QuickBloxManager signs in
 * by opening an API session, signing up a fresh user, logging that user into chat and recording
 * the outcome in CurrentSession; JoinRoom then attaches a room to that session. AndroidChatRoom
 * sends serialized chat messages and turns incoming group-chat packets back into messages for its
 * MessageReceived subscribers.
 */
using System;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Cirrious.CrossCore;
using Cirrious.CrossCore.Droid;
using Cirrious.CrossCore.Droid.Platform;
using Com.Quickblox.Module.Chat.Listeners;
using Com.Quickblox.Module.Chat.Smack;
using Events.PlatformBridge;
using Java.Lang;
using Org.Jivesoftware.Smack.Packet;
using Events.Data.Domain.Entities;
using Com.Quickblox.Module.Chat;
using Events.Services.Chat;
using Events.Services;
using QuickBlox.Core;
using QuickBlox.Users;
using QuickBlox.Chat;
using QuickBlox.Users.Model;

namespace Events.Android.Services.Chat
{
    public class QuickBloxManager : IQuickBloxManager
    {
		private const string LTAG = "QuickBloxManager";
        public event EventHandler LoggedIn;

        private SmackAndroid _smack;
        private IChatSession _currentSession;

        private AbstractPreferencesProvider Preferences
        {
            get { return Mvx.Resolve<AbstractPreferencesProvider>(); }
        }

		private readonly IMvxAndroidCurrentTopActivity _topActivityProvider = Mvx.Resolve<IMvxAndroidCurrentTopActivity>();

		public IChatSession CurrentSession
		{
			get
			{
				return _currentSession;
			}
			set
			{
				// A disposed session is refused, and the Disposed handler moves from the old
				// session to the new one, so only the current session can clear itself.
				if (value != null && value.IsDisposed)
				{
					throw new ArgumentException("Session disposed");
				}

				if (_currentSession != null)
				{
					_currentSession.Disposed -= OnSessionDisposed;
				}

				if (value != null)
				{
					value.Disposed += OnSessionDisposed;
				}

				_currentSession = value;
			}
		}

		/// <summary>
		/// Sets CurrentSession to null, if current session is disposed.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OnSessionDisposed(object sender, EventArgs e)
		{
			if (_currentSession != null)
			{
				_currentSession.Disposed -= OnSessionDisposed;
				_currentSession = null;
			}
		}

		public QuickBloxManager()
		{
			QBSettings.Instance.FastConfigInit("YOUR_APP_ID", "YOUR_AUTH_KEY", "YOUR_AUTH_SECRET");
		}

		private QBUUser CreateUser(string name, string password)
		{
			// Each call makes a new account whose login is a fresh GUID, so repeated sign-ins
			// never reuse an earlier account.
			string login = Guid.NewGuid().ToString();

			var user = new QBUUser(login, password);
			user.Login = login;
			user.Password = password;

			return user;
		}

		public async Task<bool> SignIn(string name, string password)
		{
		    var isSuccess = false;
            var user = default(QBUUser);
			var sessionResult = await QBAuth.CreateSessionAsync();
			if (sessionResult.IsSuccess)
			{
			    user = CreateUser(name, password);
			    var signUpRes = await QBUsers.SignUpAsync(user);
			    if (signUpRes.IsSuccess)
			    {
			        // The chat transport is initialised against the current top activity, so an
			        // activity must be in front when signing in.
			        _smack = SmackAndroid.Init(_topActivityProvider.Activity);

			        try
			        {
			            isSuccess = await QBChatService.LoginWithUser(user);
			            if (isSuccess)
			            {
			                var handler = LoggedIn;

			                // The new account's id is saved under events.global.chatUserId before
			                // LoggedIn subscribers run.
			                Preferences.PutPreference(new Preference("events.global.chatUserId", user.Id));
			                if (handler != null)
			                    handler(this, EventArgs.Empty);

			                global::Android.Util.Log.Warn(LTAG, "Autopresence send disabled");
			                QBChatService.StopSendAutoPresence();
			            }
			        }
			        catch (System.Exception exeption)
			        {
			            // A failed chat login is only logged, and isSuccess stays false.
			            global::Android.Util.Log.Error(LTAG, exeption.Message);
			        }
			    }
			    // create session and set current chat session
			    CurrentSession = new ChatSessionImpl(user);
            }
            else
			{
				// create session with error type response
				var session = new ChatSessionImpl(null);
				// The API session's status code is cast by number straight to ChatErrorType.
				var errType = ErrorTypeFromCode(sessionResult.StatusCode);
				session.SetError( errType );
				CurrentSession = session;
			}

		    // This is true only when the chat login itself succeeded; a session object is set
		    // either way.
		    return isSuccess;
		}

		private ChatErrorType ErrorTypeFromCode(int statusCode)
		{
			var type = (ChatErrorType)statusCode;

			return type;
		}

		public void Recycle()
		{
		}

		public async Task<bool> JoinRoom(string name)
		{
			bool is_success = false;

			// A room is joined only when the session has none. An existing room counts as success,
			// and a missing session gives false.
			if (CurrentSession != null && CurrentSession.Room == null)
			{
				try
				{
					var room = await QBChatService.JoinRoomAsync(name);
					if (room != null)
					{
						CurrentSession.Room = room;
						is_success = true;
					}
				}
				catch (System.Exception e)
				{
					global::Android.Util.Log.Error("chat", "exception: {0}", e);
					return false;
				}
			}
			else if (CurrentSession != null)
			{
				is_success = true;
			}

			return is_success;
		}
    }

	public class AndroidChatRoom : Java.Lang.Object, IChatMessageListener, IChatRoom
	{
		private readonly Events.PlatformBridge.AbstractPreferencesProvider _preferences = Mvx.Resolve<Events.PlatformBridge.AbstractPreferencesProvider>();

		private const string LTAG = "AndroidChatRoom";
		private readonly QBChatRoom _room;

		public AndroidChatRoom(QBChatRoom room)
		{
			_room = room;
			// The room registers itself for incoming messages at construction, so it starts
			// receiving at once.
			room.AddMessageListener(this);
		}

		private string CurrentUserId
		{
			get { return  Mvx.Resolve<AuthService>().UserId;; }
		}

		public event EventHandler<MessageReceivedEventArgs> MessageReceived;

		public void Send(ChatMessage message)
		{
			// Outgoing messages are stamped with the signed-in user's id, the same id
			// ProcessMessage compares against to flag a user's own messages.
			message.SenderId = CurrentUserId;
			_room.SendMessage(MessageConverter.Serialize(message));
		}

		public void Disconnect()
		{
			QBChatService.LeaveRoom(_room);
		}

		public bool Accept(Message.Type messageType)
		{
			// accept only group chat
			if (Message.Type.Groupchat.Equals(messageType))
			{
				return true;
			}
			return false;
		}

		public void ProcessMessage(Message msg)
		{
			ChatMessage message = MessageConverter.Parse(msg.GetBody());
			var handler = MessageReceived;

			// A null parse result is dropped, and so is every message while MessageReceived has no
			// subscribers.
			if (message != null && handler != null)
			{
                // IsOutgoing is true when the sender id equals the current user's id.
                message.IsOutgoing = CurrentUserId.Equals(message.SenderId);
				var args = new MessageReceivedEventArgs(message);
				handler(this, args);
			}
		}
	}
}
