/*
 * Represents a chat user's session: it holds the user, subscribes to the current room's message
 * event, keeps each received message in a locked list and re-raises the event to its own
 * subscribers. Disposal disconnects the room, logs out of the chat service, clears the messages on
 * a successful logout and raises Disposed. Error state is recorded through SetError and read back
 * through the interface properties.
 */
using System;
using System.Collections.ObjectModel;
using QuickBlox.Users.Model;
using Events.Services.Chat;

namespace Events.Android.Services.Chat
{
	internal class ChatSessionImpl : Events.Services.Chat.IChatSession, System.IDisposable
	{
		private const string LTAG = "ChatSessionImpl";

		private readonly QBUUser _user;

		public ChatSessionImpl(QBUUser user)
	    {
	        _user = user;
	    }

		public QBUUser User 
		{ 
			get 
			{
				return _user;
			}
		}

		#region IChatSession Implementation

		public event EventHandler Disposed; 

		public void SetError(ChatErrorType errorType)
		{
			this._hasError = true;
			this._errorType = errorType;
		}

		void IDisposable.Dispose()
		{
			// The flag makes disposal run once, so a later call neither logs out again nor raises
			// Disposed twice.
			if (!this._disposed)
			{
				this._disposed = true;

				if (_room != null)
				{
					_room.Disconnect();
				}

				// The stored messages are kept when logout reports failure.
				if (QBChatService.Logout())
				{
					lock (this._messages)
					{
						this._messages.Clear();
					}
				}

				if (Disposed != null)
				{
					Disposed(this, EventArgs.Empty);
				}

				Events.Services.Log.Debug(LTAG, "Session disposed");
			}
		}

		int IChatSession.UserId
		{
			get
			{
				return _user.Id.IntValue();
			}
		}

		public string UserFullName
		{
			get
			{
				return _user.FullName;
			}
		}

		private IChatRoom _room;

		IChatRoom IChatSession.Room
		{
			get
			{
				return _room;
			}
			set
			{
				// Unhooking the previous room stops its messages from reaching this session after
				// replacement; the new value must not be null, since it is subscribed to right
				// away.
				if (_room != null)
				{
					_room.MessageReceived -= this.OnMessageReceived;
				}

				_room = value;
				_room.MessageReceived += this.OnMessageReceived;
			}
		}

		private void OnMessageReceived(object sender, MessageReceivedEventArgs e)
		{
			lock (_messages)
			{
				_messages.Add(e.Message);
			}

			// Copying the handler first means a subscriber removed between the check and the call
			// cannot lead to invoking null.
			var evt = this.MessageReceived;
			if (evt != null)
			{
				evt(this, e);
			}
		}

		public event EventHandler<MessageReceivedEventArgs> MessageReceived;

		private readonly System.Collections.Generic.List<Events.Data.Domain.Entities.ChatMessage> _messages = new System.Collections.Generic.List<Events.Data.Domain.Entities.ChatMessage>();

		ReadOnlyCollection<Events.Data.Domain.Entities.ChatMessage> IChatSession.Messages
		{
			get
			{
				var res = default(ReadOnlyCollection<Events.Data.Domain.Entities.ChatMessage>);

				lock (_messages)
				{
					// The view wraps a copy taken under the lock, so later additions do not appear
					// in it.
					res = new System.Collections.Generic.List<Events.Data.Domain.Entities.ChatMessage>(_messages).AsReadOnly();
				}

				return res;
			}
		}

		#endregion

		private volatile bool _disposed;

		bool IChatSession.IsDisposed
		{
			get
			{
				return _disposed;
			}
		}

		bool IChatSession.IsLoggedIn
		{
			get
			{
				return QuickBlox.Chat.QBChatService.Instance.IsLoggedIn;
			}
		}

		private bool _hasError;

		bool IChatSession.HasError
		{
			get
			{
				return this._hasError;
			}
		}

		private ChatErrorType _errorType;

		ChatErrorType IChatSession.ErrorType
		{
			get
			{
				return _errorType;
			}
		}
	}
}
