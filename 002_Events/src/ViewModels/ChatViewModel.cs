/*
 * A chat screen view model that connects the signed-in app user to a chat room, shows room
 * messages as list items and sends typed text. Connect picks the next step from the login state:
 * chat sign-in, the auth screen, a room join, or loading the session's stored messages. SignUpChat
 * and JoinRoom are async void, so callers learn the outcome only through the SignInStart and
 * SignInEnd events or an alert. RoomJoined and MessageText together decide CanSend. Logout
 * disposes the session, clears the list and runs Connect again, and Recycle detaches the message
 * handler that Connect and JoinRoom attach.
 */
using Cirrious.CrossCore;
using Cirrious.MvvmCross.ViewModels;
using global::Events.Components;
using global::Events.Components.Impl;
using global::Events.Data.Domain.Entities;
using global::Events.Flurry;
using global::Events.PlatformBridge;
using global::Events.Services;
using global::Events.Services.Chat;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;

namespace Events.ViewModels
{
    public sealed class ChatViewModel : BaseListViewModel<ChatMessageViewModel>
    {
        public const string MvxRequestedBy = "Events.ViewModels.ChatViewModel#requestedBy";

        private const string LTAG = "ChatViewModel";

        private readonly AuthService _authService = Mvx.Resolve<AuthService>();

        private readonly IQuickBloxManager _qbManager = Mvx.Resolve<IQuickBloxManager>();

        private readonly IAlertService _alertService = Mvx.Resolve<IAlertService>();

        /// <summary>
        /// Maps a chat error type to the alert shown when chat sign-in fails; an error type with no
        /// entry here makes the indexer in SignUpChat throw KeyNotFoundException.
        /// </summary>
        private Dictionary<ChatErrorType, UIAlert> AlertByErrorMap = new Dictionary<ChatErrorType, UIAlert>()
        {
            { ChatErrorType.TimestampError, new UIAlert
                {
                    Title = Strings.Update_dialog_title,
                    Message = Strings.Error_badTimestamp
                }
            },
            { ChatErrorType.Unknown, new UIAlert
                {
                    Title = Strings.Update_dialog_title,
                    Message = Strings.Error_failedDownload
                }
            }
        };

        /// <summary>
        /// Resolved once, on the first read of Value in JoinRoom, with thread-safe initialization;
        /// First throws InvalidOperationException if the current conference lists no ChatComponent.
        /// </summary>
        private Lazy<ChatComponent> _componentHolder = new Lazy<ChatComponent>(() =>
            Mvx.Resolve<IConferenceManager>().CurrentConferece.UIComponents.First(com => com is ChatComponent) as ChatComponent
            , true);

        /// <summary>
        /// Set at the end of every Connect call, whatever branch ran, so stored session messages
        /// are copied in at most once and Restart skips Connect afterwards.
        /// </summary>
        private bool _isInitialized;

        private string _messageText;

        private bool _roomJoined;

        public event EventHandler MessageSent;

        public event EventHandler SignInStart;

        public event EventHandler<SignInEndEventArgs> SignInEnd;

        /// <summary>
        /// FetchMessages always yields an empty list, so items arrive only from Connect and from
        /// message events.
        /// </summary>
        public ChatViewModel() : base(FetchMessages)
        {
        }

        private void Connect()
        {
            if (!IsLoggedIn)
            {
                // The app user is signed in but the chat session is not, so chat sign-in starts
                // with the app user name.
                if (_authService.IsLoggedIn)
                {
                    SignUpChat();
                }
                else
                {
                    // Nobody is signed in, so the auth screen opens as a dialog carrying the chat
                    // sign-in message.
                    ShowViewModel<AuthViewModel>(new
                    {
                        message = Strings.Chat_signInMessage,
                        isDialog = true
                    }, requestedBy: new MvxRequestedBy(MvxRequestedByType.Bookmark, MvxRequestedBy));
                }
            }
            else
            {
                // The chat session is logged in but has no room yet.
                if (_qbManager.CurrentSession.Room == null)
                {
                    NotifySignInStart();

                    JoinRoom();
                }
                else
                {
                    // Already in a room: the session's stored messages are copied in only on the
                    // first Connect, then new ones arrive through the handler.
                    if (!_isInitialized)
                    {
                        Items.AddRange(
                            _qbManager.CurrentSession.Messages
                                .Select(msg => new ChatMessageViewModel(msg, _qbManager.CurrentSession)));
                    }

                    _qbManager.CurrentSession.MessageReceived += ChatRoom_MessageReceived;
                }
            }

            // Also set when the auth screen was shown, so a later Restart with a live session does
            // not call Connect again.
            _isInitialized = true;
        }

        private async void SignUpChat()
        {
            NotifySignInStart();

            var result = await _qbManager.SignIn(UserName, "CHAT_PASSWORD_PLACEHOLDER");

            if (result)
            {
                // ShowAdditional reads IsLoggedIn, which has just become true, so the logout
                // button can appear.
                RaisePropertyChanged(() => ShowAdditional);

                JoinRoom();
            }
            else
            {
                NotifySignInEnd(SignInStatus.Failed);

                // Falls back to Unknown when the session reports no error, so the lookup below
                // still finds an alert.
                var errorType = _qbManager.CurrentSession.HasError
                    ? _qbManager.CurrentSession.ErrorType
                    : ChatErrorType.Unknown;

                _alertService.Show(AlertByErrorMap[errorType]);
            }
        }

        private void NotifySignInEnd(SignInStatus status)
        {
            Log.Debug(LTAG, "NotifySignInEnd with status {0}", status);

            // Copying the delegate to a local keeps a handler removed between the null check and
            // the call from causing a NullReferenceException.
            var handler = SignInEnd;

            if (handler != null)
            {
                handler(this, new SignInEndEventArgs(status));
            }
        }

        private void NotifySignInStart()
        {
            Log.Debug(LTAG, "NotifySignInStart");

            var handler = SignInStart;

            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Attaches the message handler before awaiting the join. On success the list is cleared,
        /// RoomJoined is set and SignInEnd reports RoomJoined; on failure SignInEnd reports Failed.
        /// </summary>
        public async void JoinRoom()
        {
            _qbManager.CurrentSession.MessageReceived += ChatRoom_MessageReceived;

            var result = await _qbManager.JoinRoom(_componentHolder.Value.RoomName);

            if (result)
            {
                // Items is bound to the UI, so the clear is marshalled to the main thread.
                InvokeOnMainThread(Items.Clear);

                RoomJoined = true;

                NotifySignInEnd(SignInStatus.RoomJoined);
            }
            else
            {
                NotifySignInEnd(SignInStatus.Failed);
            }
        }

        private void ChatRoom_MessageReceived(object sender, MessageReceivedEventArgs e)
        {
            // Message events can arrive off the UI thread, so each add is marshalled to the main
            // thread.
            InvokeOnMainThread(() => Items.Add(new ChatMessageViewModel(e.Message, _qbManager.CurrentSession)));
        }

        private static IEnumerable<ChatMessageViewModel> FetchMessages()
        {
            return new List<ChatMessageViewModel>();
        }

        protected override bool IsAsync()
        {
            return false;
        }

        public string MessageText
        {
            get
            {
                return _messageText;
            }
            set
            {
                // CanSend is raised as well, so the send button updates as the text changes.
                _messageText = value;
                RaisePropertyChanged(() => MessageText);
                RaisePropertyChanged(() => CanSend);
            }
        }

        private bool IsLoggedIn
        {
            get
            {
                // All three must hold: app login, an existing session and the session's own login;
                // a null session counts as logged out.
                return _authService.IsLoggedIn && _qbManager.CurrentSession != null &&
                    _qbManager.CurrentSession.IsLoggedIn;
            }
        }

        private string UserName
        {
            get
            {
                return _authService.UserName;
            }
        }

        /// <summary>
        /// Blank or whitespace text is ignored. If a session exists but has lost its login or its
        /// room, it is disposed and Restart reconnects instead of sending, leaving the typed text
        /// in MessageText.
        /// </summary>
        private async void Send()
        {
            if (!string.IsNullOrWhiteSpace(MessageText))
            {
                var message = CreateMessage();

                if (_qbManager.CurrentSession != null && (!_qbManager.CurrentSession.IsLoggedIn ||
                    _qbManager.CurrentSession.Room == null))
                {
                    _qbManager.CurrentSession.Dispose();

                    Restart();
                }
                else
                {
                    try
                    {
                        // The text is trimmed before sending; on success the box is cleared, which
                        // also turns CanSend false, and an analytics event is recorded.
                        _qbManager.CurrentSession.Room.Send(new ChatMessage
                        {
                            Text = MessageText.Trim(),
                            Sender = Cirrious.CrossCore.Mvx.Resolve<AuthService>().UserName,
                            SendTime = DateTime.Now
                        });

                        MessageText = string.Empty;

                        Mvx.Resolve<IAnalyticsService>().TrackChatMessageSentEvent();
                    }
                    catch (Exception)
                    {
                        // Any exception from sending shows a post-failure alert and keeps the
                        // typed text for another try.
                        Mvx.Resolve<IAlertService>().Show(new UIAlert
                        {
                            Title = Strings.Update_dialog_title,
                            Message = Strings.Error_failedPost
                        });
                    }
                }
            }
        }

        private ChatMessage CreateMessage()
        {
            return new ChatMessage
            {
                Sender = UserName,
                Text = MessageText,
                SendTime = DateTime.Now
            };
        }

        /// <summary>
        /// Logout runs only if the user confirms; the dialog message has the user name formatted
        /// into it.
        /// </summary>
        private void LogoutWithConfirmation()
        {
            var confirmation = new Confirmation
            {
                Title = Strings.Auth_logoutConfirmTitle,
                Message = string.Format(Strings.Auth_logoutConfirmMessage, UserName),

                PositiveButtonText = Strings.Auth_logoutYes,
                NegativeButtonText = Strings.Auth_logoutNo,
                SuccessCallback = Logout
            };

            Mvx.Resolve<IConfirmationService>().ShowConfirmationDialog(confirmation);
        }

        /// <summary>
        /// After the session is disposed and the app user logged out, Connect finds nobody signed
        /// in and opens the auth screen.
        /// </summary>
        private void Logout()
        {
            if (_qbManager.CurrentSession != null && _qbManager.CurrentSession.IsLoggedIn)
            {
                _qbManager.CurrentSession.Dispose();
            }

            _authService.Logout();

            InvokeOnMainThread(Items.Clear);

            Connect();
        }

        /// <summary>
        /// Undoes the subscriptions made in Connect and JoinRoom; a null session is skipped.
        /// </summary>
        public void Recycle()
        {
            if (_qbManager.CurrentSession != null)
            {
                _qbManager.CurrentSession.MessageReceived -= ChatRoom_MessageReceived;
            }
        }

        public void LeaveRoom()
        {
            if (_qbManager.CurrentSession.Room != null)
            {
                _qbManager.CurrentSession.Room.Disconnect();
            }
        }

        /// <summary>
        /// Connect runs only on first use or when no session exists; RoomJoined is then set when
        /// the session has a room, which refreshes CanSend and the logout command.
        /// </summary>
        public void Restart()
        {
            if (!_isInitialized || _qbManager.CurrentSession == null)
            {
                Connect();
            }

            if (_qbManager.CurrentSession != null && _qbManager.CurrentSession.Room != null)
            {
                RoomJoined = true;
            }
        }

        public bool RoomJoined
        {
            get
            {
                return _roomJoined;
            }
            set
            {
                // CanSend and AdditionalClickCommand are raised too, so bindings read them again.
                _roomJoined = value;
                RaisePropertyChanged(() => RoomJoined);
                RaisePropertyChanged(() => CanSend);
                RaisePropertyChanged(() => AdditionalClickCommand);
            }
        }

        /// <summary>
        /// Carried by SignInEnd: Failed after a failed sign-in or join, RoomJoined after a
        /// successful join.
        /// </summary>
        public enum SignInStatus
        {
            Success,

            Failed,

            RoomJoined
        }

        public sealed class SignInEndEventArgs : EventArgs
        {
            public SignInEndEventArgs(SignInStatus status)
            {
                Status = status;
            }

            public SignInStatus Status
            {
                get;
                private set;
            }
        }

        #region ViewModel Implementation

        public bool CanSend
        {
            get
            {
                // Needs a joined room and non-blank text; text of only spaces gives false.
                return RoomJoined && !string.IsNullOrWhiteSpace(MessageText);
            }
        }

        public ICommand SendCommand
        {
            get
            {
                // Each read builds a new command bound to Send.
                return new MvxCommand(Send);
            }
        }

        public override bool ShowAdditional
        {
            get
            {
                return IsLoggedIn;
            }
        }

        public override string AdditionalText
        {
            get
            {
                return Strings.Auth_buttonLogout;
            }
        }

        public override ICommand AdditionalClickCommand
        {
            get
            {
                // The can-execute check reads IsLoggedIn each time it is asked.
                return new MvxCommand(LogoutWithConfirmation, () => IsLoggedIn);
            }
        }

        public override string Title
        {
            get
            {
                return Strings.Title_chat;
            }
        }
        #endregion
    }
}
