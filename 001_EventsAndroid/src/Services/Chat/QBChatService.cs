/*
 * Wraps the callback-based QuickBlox chat singleton in static awaitable methods. Each async method
 * creates a TaskCompletionSource and gives it to a private listener derived from Java.Lang.Object.
 * It passes that listener to the SDK call and awaits the task that one of the listener's callbacks
 * completes. Logout, presence and leaving a room call the singleton directly and return at once.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace Events.Android.Services.Chat
{
	internal sealed class QBChatService
	{
		private const string LTAG = "Android_QBChatService";

		public QBChatService()
		{
		}

		public static async Task<bool> LoginWithUser(QuickBlox.Users.Model.QBUUser user)
		{
			var source = new TaskCompletionSource<bool>();
			var listener = new LoginAsyncListenerImpl(source);

			// The SDK reports the outcome only through the listener, so the await below ends only
			// when one of the listener's callbacks sets the source.
			QuickBlox.Chat.QBChatService.Instance.LoginWithUser(user, listener);

			bool result = await source.Task;

			return result;
		}

		public static bool Logout()
		{
			return QuickBlox.Chat.QBChatService.Instance.Logout();
		}

		public static async Task<IList<QuickBlox.Chat.QBChatRoom>> GetRooms(CancellationToken cancellationToken = default(CancellationToken))
		{
			var source = new TaskCompletionSource<IList<QuickBlox.Chat.QBChatRoom>>();
			var listener = new RoomReceivingAsyncListenerImpl(source, cancellationToken);

			QuickBlox.Chat.QBChatService.Instance.GetRooms(listener);

			var result = await source.Task;

			return result;
		}

		public static async Task<AndroidChatRoom> JoinRoomAsync(string roomName)
		{
			var source = new TaskCompletionSource<AndroidChatRoom>();
			var listener = new RoomAsyncListenerImpl(source);

			// The listener completes the task from either OnCreatedRoom or OnJoinedRoom, so in
			// both cases the caller gets an AndroidChatRoom wrapping the SDK room.
			QuickBlox.Chat.QBChatService.Instance.CreateRoom(roomName, false, true, listener);

			var result = await source.Task;

			return result;
		}

		public static void StartSendAutoPresence()
		{
			// Presence is sent automatically until StopSendAutoPresence is called.
			QuickBlox.Chat.QBChatService.Instance.StartAutoSendPresence(5);
		}

		public static void StopSendAutoPresence()
		{
			QuickBlox.Chat.QBChatService.Instance.StopAutoSendPresence();
		}

		public static void LeaveRoom(QuickBlox.Chat.QBChatRoom room)
		{
			QuickBlox.Chat.QBChatService.Instance.LeaveRoom(room);
		}

		private sealed class RoomReceivingAsyncListenerImpl
			: Java.Lang.Object, Com.Quickblox.Module.Chat.Listeners.IRoomReceivingListener
		{
			private readonly TaskCompletionSource<IList<QuickBlox.Chat.QBChatRoom>> _source;
			private readonly CancellationToken _cancellationToken;

			public RoomReceivingAsyncListenerImpl(
				TaskCompletionSource<IList<QuickBlox.Chat.QBChatRoom>> source,
				CancellationToken cancellationToken)
				: base()
			{
				_source = source;
				_cancellationToken = cancellationToken;
			}

			/// <summary>
			/// The Android runtime calls this constructor when it wraps an existing Java instance;
			/// it leaves the fields unset.
			/// </summary>
			public RoomReceivingAsyncListenerImpl(IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
				: base(handle, transfer)
			{
			}

			public void OnReceiveRooms(IList<QuickBlox.Chat.QBChatRoom> rooms)
			{
				// Disposing releases the Java peer, since this listener serves a single callback.
				// Its managed fields stay readable, so the source can still be completed
				// afterwards.
				this.Dispose();

				// The token is checked only when the rooms arrive, so cancelling earlier does not
				// end the await. At this point a cancellation makes the task end canceled instead
				// of returning the list.
				if (_cancellationToken.IsCancellationRequested)
				{
					_source.SetCanceled();
				}
				else
				{
					_source.SetResult(rooms);
				}
			}
		}

		private sealed class RoomAsyncListenerImpl : Java.Lang.Object, Com.Quickblox.Module.Chat.Listeners.IRoomListener
		{
			private TaskCompletionSource<AndroidChatRoom> _task;

			public RoomAsyncListenerImpl(TaskCompletionSource<AndroidChatRoom> task)
			{
				_task = task;
			}

			public RoomAsyncListenerImpl(IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
				: base(handle, transfer)
			{
			}

			public void OnCreatedRoom(QuickBlox.Chat.QBChatRoom room)
			{
				Events.Services.Log.Debug(LTAG, "Join: room created");

				this.Dispose();

				// TrySetResult ignores any later completion, so if both OnCreatedRoom and
				// OnJoinedRoom fire, the first room is the one returned.
				_task.TrySetResult(new AndroidChatRoom(room));
			}

			public void OnError(string error)
			{
				_task.TrySetException(new Exception(error));
			}

			public void OnJoinedRoom(QuickBlox.Chat.QBChatRoom room)
			{
				Events.Services.Log.Debug(LTAG, "Join: room joined");

				this.Dispose();

				_task.TrySetResult(new AndroidChatRoom(room));
			}
		}

		private sealed class LoginAsyncListenerImpl : Java.Lang.Object, Com.Quickblox.Module.Chat.Listeners.ISessionListener
		{
			private TaskCompletionSource<bool> _source;

			public LoginAsyncListenerImpl(TaskCompletionSource<bool> source)
			{
				this._source = source;
			}

			public LoginAsyncListenerImpl(IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
				: base(handle, transfer)
			{
			}

			/// <summary>
			/// Login and disconnect outcomes share one source and use TrySet, so only the first
			/// counts. A disconnect after OnLoginSuccess leaves the result true, while a disconnect
			/// that comes first makes LoginWithUser return false.
			/// </summary>
			public void OnDisconnect()
			{
				_source.TrySetResult(false);
			}

			public void OnDisconnectOnError(Java.Lang.Exception ex)
			{
				_source.TrySetException((Exception)ex);
			}

			public void OnLoginError()
			{
				_source.TrySetException(new Exception("Unknown error"));
			}

			public void OnLoginSuccess()
			{
				_source.TrySetResult(true);
			}
		}
	}
}
