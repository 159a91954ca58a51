/*
 * Chat contracts. A manager signs in, joins rooms by name and exposes the current session. A
 * session carries login state, a user id, a room, received messages, disposal state and error
 * state. A room sends messages and raises an event when one is received.
 */
using System;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using Events.Data.Domain.Entities;

namespace Events.Services.Chat
{
    public interface IChatRoom
    {
        event EventHandler<MessageReceivedEventArgs> MessageReceived;

        void Send(ChatMessage message);
        void Disconnect ();
    }

    public interface IChatSession : IDisposable
    {
        event EventHandler<MessageReceivedEventArgs> MessageReceived;

        bool IsLoggedIn { get; }
        int UserId { get; }

        IChatRoom Room { get; set; }

        /// <summary>
        /// Messages are exposed read-only, so callers cannot add to this collection directly.
        /// </summary>
        ReadOnlyCollection<ChatMessage> Messages { get;}

        event EventHandler Disposed;

        bool IsDisposed { get; }

        bool HasError { get; }
        ChatErrorType ErrorType { get;}
    }

	public interface IQuickBloxManager
	{
        event EventHandler LoggedIn;

        Task<bool> JoinRoom ( string name );

        Task<bool> SignIn (string name, string password);

        IChatSession CurrentSession { get; }

        void Recycle ();
	}
}
