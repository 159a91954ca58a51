/*
 * Backs a screen that lists and posts questions for one event. Init looks up the event, shows any
 * cached questions at once and then fetches from the accessor. LoadAsync, the 60-second
 * auto-update timer and the LoadMore command all run the same fetch, whose result is merged into
 * Items on the main thread and written back to the cache. Posting adds the question to Items and
 * the cache before the server call and takes both back out if the call fails. A post by a user who
 * is not logged in opens the auth screen and retries once authorization completes.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Cirrious.MvvmCross.ViewModels;
using Events.DAL;
using System.Windows.Input;
using Cirrious.CrossCore;
using Events.Services;
using Events.PlatformBridge;
using Events.Domain.Entities;
using System.Threading.Tasks;
using Events.DAL.Accessors.Interface;
using System.Threading;
using Events.Flurry;

namespace Events.ViewModels
{
    public sealed class EventQuestionListViewModel : BaseListViewModel<EventQuestionViewModel>
    {
        #region Constants

        /// <summary>
        /// Upper bound enforced by the NewQuestionMesssage setter, which truncates longer input
        /// rather than rejecting it.
        /// </summary>
        public const int QuestionTextMaxLength = 200;
        /// <summary>
        /// Used both as the delay before the first auto-update tick and as the interval between
        /// later ticks.
        /// </summary>
        private const double AutoUpdatePeriodSeconds = 60;

        #endregion Constants

        #region Messages

        private static readonly UIAlert FailedToPostAlert = new UIAlert
        {
            Title = Strings.Update_dialog_title,
            Message = Strings.Error_failedPost
        };

        #endregion Messages

        #region Event arguments types

        public sealed class QuestionPostedEventArgs : EventArgs
        {
            /// <summary>
            /// Set only from inside the assembly, so subscribers can read but not change whether
            /// the post followed a login.
            /// </summary>
            private bool _afterLogin;

            public QuestionPostedEventArgs()
            {
            }

            public bool AfterLogin
            { 
                get { return _afterLogin;}
                internal set { _afterLogin = value; }
            }
        }

        #endregion // Event arguments types

        #region Singletones

        private readonly AuthService _authService = Mvx.Resolve<AuthService>();
        private readonly IAnalyticsService _analiticsService = Mvx.Resolve<IAnalyticsService>();
        private readonly IAlertService _alertService = Mvx.Resolve<IAlertService>();
        private readonly IConfirmationService _confirmationService = Mvx.Resolve<IConfirmationService>();
        private readonly IEventQuestionsAccessor _questionsAccessor = Mvx.Resolve<IEventQuestionsAccessor>();
        private readonly INetworkReachability _reachabilityService = Mvx.Resolve<INetworkReachability>();
        private readonly IEventQuestionsCache _questionsCache = Mvx.Resolve<IEventQuestionsCache>();

        #endregion // Singletones

        #region Private fields

        public const string MvxRequestedBy = "Events.ViewModels.EventQuestionListViewModel#requestedBy";

        private const string LTAG              = "EventQuestionListViewModel";

        /// <summary>
        /// Static, so the value is shared by every instance of this view model. PostQuestion sets
        /// it just before opening the login screen, and the next Init call skips its initial fetch
        /// once and clears it.
        /// </summary>
        private static bool _questionLoaded    = false;
        /// <summary>
        /// Volatile because the timer callback and the background merge task read and write it off
        /// the main thread.
        /// </summary>
        private volatile bool _loadingNow      = false;
        private bool _validQuestion;

        /// <summary>
        /// Assigned only in Init. Every property and method that reads the event needs Init to have
        /// run first.
        /// </summary>
        private EventEntity _event;
        private string _newQuestionMessage     = string.Empty;

        private Timer _autoUpdateTimer;
        private CancellationTokenSource _autoUpdateCancellation;
        private CancellationTokenSource _questionsLoadingCancellation;

        #endregion Private fields

        public EventQuestionListViewModel() : base(EmptyList)
        {}

        #region Properties

        public int EventId
        {
            get 
            {
                return _event.Id;
            }
        }

        public override bool ShowAdditional
        {
            get
            {
                return true;
            }
        }

        public override string AdditionalText
        {
            get
            {
                return IsLoggedIn ? Strings.Auth_buttonLogout : Strings.Auth_buttonLogin;
            }
        }

        public override ICommand AdditionalClickCommand
        {
            get 
            {
                // A new command is built on every read. It opens the logout confirmation when
                // logged in and the login screen otherwise.
                return new MvxCommand(LoginOrLogout);
            }
        }

        private bool IsLoggedIn
        {
            get 
            {
                return _authService.IsLoggedIn;
            }
        }

        public string SpeakerName
        {
            get
            {
                // Joins each speaker as "First Last" separated by commas. For example, two
                // speakers become "Ann Lee, Bo Kim", and an event with no speakers yields an empty
                // string.
                return _event.SpeakersList.Count() > 0 ? string.Join(", ", _event.SpeakersList.Select(s => string.Format("{0} {1}", s.FirstName, s.LastName))) : string.Empty;
            }
        }

        public bool HasSpeakers
        {
            get
            {
                return _event.SpeakersList.Count() > 0;
            }
        }

        public string EventTitle
        {
            get
            {
                return _event.Title;
            }
        }

        public override string Title
        {
            get
            {
                return Strings.Title_eventQuestionList;
            }
        }

        public string EventColor
        {
            get
            {
                return _event.Color;
            }
        }

        public bool HasFacebookAccount
        {
            get
            {
                // Resolves the account provider on each read, so the result reflects accounts
                // added since the last read.
                return Mvx.Resolve<IAccountProvider>().Any(AccountType.Facebook);
            }
        }

        public bool HasTwitterAccount
        {
            get
            {
                return Mvx.Resolve<IAccountProvider>().Any(AccountType.Twitter);
            }
        }

        public bool LoadingNow
        {
            get 
            {
                return _loadingNow;
            }
            set
            {
                // Notifies only on an actual change. The notification is marshalled to the main
                // thread because LoadAsync's background task clears this flag too.
                if(value != _loadingNow)
                {
                    _loadingNow = value;
                    InvokeOnMainThread(() => 
                        {
                            RaisePropertyChanged(() => LoadingNow);
                            Log.Debug("LoadingNow", "LoadingNow = {0}", value);
                        });
                }
            }
        }

        public string NewQuestionMesssage
        {
            get
            {
                return _newQuestionMessage; 
            }
            set
            {
                // Keeps at most the first 200 characters. A 250-character paste is stored as its
                // first 200, and that truncated value is what bindings get back. The value must
                // not be null because its Length is read.
                _newQuestionMessage = value.Length <= QuestionTextMaxLength ? value : value.Substring(0, QuestionTextMaxLength);
                RaisePropertyChanged(() => NewQuestionMesssage);
                RaisePropertyChanged(() => CanSend);
                // Unlike CanSend, ValidQuestion is a stored field, so it changes only through this
                // setter or direct assignment.
                ValidQuestion = !string.IsNullOrWhiteSpace(NewQuestionMesssage);
            }
        }

        public bool CanSend
        {
            get
            {
                return !string.IsNullOrWhiteSpace(NewQuestionMesssage);
            }
        }

        public ICommand PostQuestionMessageCommand
        {
            get 
            {
                // The command can run only while CanSend is true. Analytics are tracked before
                // PostQuestion starts, and the returned task is not awaited, so the command
                // returns before posting finishes.
                return new MvxCommand(() =>
                    {
                        _analiticsService.TrackQuestionWrittenEvent(Title);
                        PostQuestion().ConfigureAwait(false);
                    }, () => CanSend);
            }
        }

        public ICommand LoadMore
        {
            get
            {
                // This is not paging: it repeats the full fetch of all questions for the event.
                // Calls made while a fetch is running are ignored by the LoadingNow guard.
                return new MvxCommand(LoadAsync);
            }
        }

        public bool ValidQuestion
        {
            get 
            {
                return _validQuestion;
            }
            set
            {
                _validQuestion = value;
                RaisePropertyChanged(() => ValidQuestion);
            }
        }

        private Confirmation LogoutConfirmation
        {
            get
            {
                // Built on each read so the message includes the current user name. Confirming
                // calls LogOut.
                return new Confirmation
                {
                    Title               = Strings.Auth_logoutConfirmTitle,
                    Message             = string.Format(Strings.Auth_logoutConfirmMessage, _authService.UserName),
                    PositiveButtonText  = Strings.Auth_logoutYes,
                    NegativeButtonText  = Strings.Auth_logoutNo,
                    SuccessCallback     = LogOut,
                };
            }
        }

        #endregion Properties

        public event EventHandler<QuestionPostedEventArgs> QuestionPosted;
        public event EventHandler QuestionsLoaded;
        public event Action StartUpdates;
        public event Action EndUpdates;

        public void Init(int eventId)
        {
            // The event comes from the sessions accessor by id. Cached questions for it are shown
            // before any network fetch.
            _event = Mvx.Resolve<ISessionsAccessor>().Find(eventId);
            AddCached();

            // A value of true means this screen is coming back from a login that a post started.
            // The initial fetch is skipped and the flag is reset so later Init calls fetch again.
            if (_questionLoaded)
            {
                _questionLoaded = false;
            }
            else
            {
                LoadAsync();
            }
        }

        private void AddCached()
        {
            // Nothing is added when the cache has no entry for the event, and Items stays empty
            // until a fetch completes.
            if (_questionsCache.Contains(_event.Id))
            {
                ReadOnlyCollection<EventQuestion> cached = _questionsCache.GetQuestionsFromCache(_event.Id);
                AddAllQuestions(cached);
            }
        }

        private void OnQuestionDeleted(object sender, EventArgs args)
        {
            _analiticsService.TrackQuestionDeletedEvent();
            // The sender is expected to be one of the item view models created by
            // CreateItemViewModel, which is the only place this handler is attached. It is
            // detached here so a deleted item is not handled twice.
            EventQuestionViewModel viewModel = sender as EventQuestionViewModel;
            viewModel.QuestionDeleted -= OnQuestionDeleted;

            // The cache is updated before the visible list so a fetch merged afterwards starts
            // from the reduced cache contents.
            _questionsCache.PerformAction(_event.Id, cached => 
                {
                    cached.Remove(viewModel.Model);
                });

            InvokeOnMainThread(() => 
                {
                    NotifyStartUpdate();
                    Items.Remove(viewModel);
                    NotifyEndUpdate();
                });
        }

        protected override bool IsAsync()
        {
            return false;
        }

        private static IEnumerable<EventQuestionViewModel> EmptyList() 
        {
            return new List<EventQuestionViewModel>();
        }

        /// <summary>
        /// Timer callback on a thread-pool thread; ticks are skipped while offline. A cancelled
        /// token makes the tick return without loading.
        /// </summary>
        private void AutoUpdateTask(object state)
        {
            if(_reachabilityService.InternetConnectionStatus() == NetworkStatus.Reachable)
            {
                Log.Debug(LTAG, "AutoUpdate task invoking");
                // The state is the token captured when the timer was created. A tick after
                // StopAutoUpdate cancels that token returns without loading even if the timer has
                // not yet been disposed.
                if (((CancellationToken)state).IsCancellationRequested)
                {
                    return;
                }
                LoadAsync();
            }
        }

        public void StartAutoUpdate()
        {
            // Tearing down any existing timer first prevents two timers from running when
            // StartAutoUpdate is called twice.
            StopAutoUpdate();
            _autoUpdateCancellation = new CancellationTokenSource();
            // The first tick fires 60 seconds after start and then every 60 seconds on a
            // thread-pool thread.
            _autoUpdateTimer = new Timer(AutoUpdateTask, _autoUpdateCancellation.Token, TimeSpan.FromSeconds(AutoUpdatePeriodSeconds), TimeSpan.FromSeconds(AutoUpdatePeriodSeconds));
            Log.Debug(LTAG, "AutoUpdate started");
        }

        public void StopAutoUpdate()
        {
            if(_autoUpdateCancellation != null)
            {
                // Cancelling before disposing the timer makes a tick that is already running return
                // before it calls LoadAsync.
                _autoUpdateCancellation.Cancel();
                // Disposing right after Cancel is possible because the tick only reads the token
                // it was handed, not the source.
                _autoUpdateCancellation.Dispose();
                _autoUpdateCancellation = null;
            }

            if(_autoUpdateTimer != null)
            {
                _autoUpdateTimer.Dispose();
                _autoUpdateTimer = null;
            }
            Log.Debug(LTAG, "AutoUpdate stopped");
        }

        private void CancelQuestionsLoading()
        {
            if (_questionsLoadingCancellation != null)
            {
                // Cancelling marks the in-flight fetch so its result is thrown away rather than
                // merged. PostQuestion relies on this so that a fetch started before the new
                // question existed cannot drop it from Items.
                _questionsLoadingCancellation.Cancel();
                _questionsLoadingCancellation.Dispose();
                _questionsLoadingCancellation = null;
            }
        }

        /// <summary>
        /// The async void method cannot be awaited by callers. Completion is reported through
        /// QuestionsLoaded and through LoadingNow going back to false.
        /// </summary>
        public async void LoadAsync() 
        {
            // Drops the call instead of queueing it, so a timer tick that arrives during a fetch
            // is simply skipped.
            if(LoadingNow) 
            {
                return;
            }

            LoadingNow = true;
            // Cancels any previous fetch token before creating a new one, so only the newest fetch
            // can merge its results.
            CancelQuestionsLoading();

            var cancellation = new CancellationTokenSource();
            CancellationToken cancellationToken = cancellation.Token;
            // The source is stored in the field so that CancelQuestionsLoading, called from
            // PostQuestion, can cancel this fetch while it awaits.
            _questionsLoadingCancellation = cancellation;
            var questions = await _questionsAccessor.FetchAsync(_event.Id);

            // Covers a cancellation that arrives while FetchAsync is awaited. LoadingNow is
            // cleared so the next call is not blocked.
            if(cancellationToken.IsCancellationRequested)
            {
                Log.Debug(LTAG, "Loading canceled");
                LoadingNow = false;
                return;
            }

            Log.Debug(LTAG, "loaded questions: {0}", questions != null ? questions.Count.ToString() : "<null>");

            if (questions != null)
            {
                // The token is passed as the task's state argument, not as a cancellation token
                // for the task itself. The body checks it again to catch a cancellation that
                // arrives between the await finishing and the task starting.
                Task.Factory.StartNew((state) => 
                {
                    if(!((CancellationToken)state).IsCancellationRequested)
                    {
                        MergeNewQuestionsIntoCurrentItems(questions);
                        // Cached questions for the event are updated only after the merge and only
                        // when the fetch was not cancelled.
                        _questionsCache.AddQuestionsToCache(_event.Id, questions);
                        LoadingNow = false;

                        var handler = QuestionsLoaded;
                        if (handler != null)
                            handler(this, EventArgs.Empty);
                    }
                    else
                    {
                        LoadingNow = false;
                    }
                }, cancellationToken);
            }
            else
            {
                // A null result still clears LoadingNow and raises QuestionsLoaded, so listeners
                // are told the fetch ended even though nothing changed.
                LoadingNow = false;
                Log.Debug("Questions", "LoadingNow = false");

                var handler = QuestionsLoaded;
                if (handler != null)
                    handler(this, EventArgs.Empty);
            }
        }

        private void AddAllQuestions(IEnumerable<EventQuestion> questions)
        {
            // The view is notified once around the whole batch rather than once per question.
            NotifyStartUpdate();
            foreach (var question in questions)
            {
                AddQuestion(question);
            }
            NotifyEndUpdate();
        }

        private void NotifyStartUpdate()
        {
            if (StartUpdates != null)
                StartUpdates();
        }

        private void NotifyEndUpdate()
        {
            if (EndUpdates != null)
                EndUpdates();
        }

        private void MergeNewQuestionsIntoCurrentItems(IEnumerable<EventQuestion> questions)
        {
            NotifyStartUpdate();

            int updated = 0;
            int added = 0;
            // When the list is empty, all fetched questions are appended in the order the accessor
            // returned them.
            if (Items.Count == 0)
            {
                var items = questions.Select(CreateItemViewModel);
                InvokeOnMainThread(() => 
                    {
                        Items.AddRange(items);
                    });
            }
            else
            {
                InvokeOnMainThread(() =>
                {
                // Runs on the main thread because it reads and changes Items. Matching by Id
                // updates existing view models in place so their bindings survive the refresh.
                var zip = 
                Items.Join(questions, vm => vm.Model.Id, q => q.Id, 
                    (vm, q) => new { OldViewModel = vm, NewQuestion = q })
                .ToList();

                foreach (var item in zip)
                {
                    item.OldViewModel.UpdateModel(item.NewQuestion);
                    updated++;
                }

                // Removing old ViewModels whose questions are no longer present
                List<EventQuestionViewModel> toRemove = 
                Items.Where(old => !questions.Any(@new => @new.Id == old.Model.Id)).ToList();
                Items.RemoveRange(toRemove);

                // Inserting new questions into Items
                var newArrivals = questions
                    .Where(@new => !Items.Any(old => old.Model.Id == @new.Id))
                    .Select(CreateItemViewModel);
                foreach (var item in newArrivals)
                {
                    bool inserted = false;
                    // Inserts before the first item with a later timestamp. For example, with
                    // items stamped 10:00 and 10:10, a new 10:05 question goes to index 1, and a
                    // 10:20 question finds no later item and is appended.
                    for (int i = 0; i < Items.Count; ++i)
                    {
                        if (Items[i].Model.Timestamp > item.Model.Timestamp)
                        {
                            // The insert uses the index found against the current Items.
                            Items.Insert(i, item);
                            inserted = true;
                            break;
                        }
                    }

                    if (!inserted)
                    {
                        Items.Add(item);
                    }

                    added++;
                }
                });
            }

            NotifyEndUpdate();

            Log.Debug(LTAG, string.Format("Merged; updated={0}, added={1}, total={2}", updated, added, Items.Count()));
        }

        private void AddQuestion(EventQuestion question)
        {
            Log.Debug(LTAG, "Adding question: " + question.ToString());

            Items.Add(CreateItemViewModel(question));
        }

        private EventQuestionViewModel CreateItemViewModel(EventQuestion model)
        {
            // Every item view model is subscribed to deletion here, so OnQuestionDeleted can
            // remove it from both the list and the cache.
            var viewModel = new EventQuestionViewModel(model);
            viewModel.QuestionDeleted += OnQuestionDeleted;
            return viewModel;
        }

        private async Task PostQuestion(bool afterLogin = false)
        {
            if (string.IsNullOrWhiteSpace(NewQuestionMesssage))
            {
                return;
            }

            // Stops any running fetch so its result, taken before this question existed, cannot be
            // merged over the question added below.
            CancelQuestionsLoading();
            if(IsLoggedIn)
            {
                EventQuestion question = CreateQuestion();
                // The text is saved so it can be put back in the input field if the post fails.
                string currentQuestionField = NewQuestionMesssage;
                // The question goes into the cache before the server call. The catch block removes
                // it again on failure.
                _questionsCache.PerformAction(_event.Id, cached => cached.Add(question));

                try
                {
                    // Clears the input and shows the new question on the main thread, bracketed as
                    // one update.
                    InvokeOnMainThread(() => 
                        {
                            NotifyStartUpdate();
                            NewQuestionMesssage = string.Empty;
                            AddQuestion(question);
                            NotifyEndUpdate();
                        });
                    await _questionsAccessor.PostQuestionAsync(question).ConfigureAwait(false);
                }
                catch (Exception ex)
                {
                    InvokeOnMainThread(() => 
                        {
                            NewQuestionMesssage = currentQuestionField;
                            // Finds the item by model equality with the question object created
                            // above, then removes it from the list and the cache. No item is
                            // removed if none matches.
                            EventQuestionViewModel item = Items.FirstOrDefault(i => i.Model.Equals(question));
                            if(item != null)
                            {
                                NotifyStartUpdate();
                                Items.Remove(item);
                                _questionsCache.PerformAction(_event.Id, 
                                    cached => cached.Remove(question));
                                NotifyEndUpdate();
                            }
                        });
                    Log.Warning(LTAG, "Failed to post question: {0}", ex.Message);
                    _alertService.Show(FailedToPostAlert);
                    return;
                }

                // Raised only after the post completes without an exception. AfterLogin tells
                // listeners whether this post was retried after logging in.
                var handler = QuestionPosted;
                if (handler != null)
                    handler(this, new QuestionPostedEventArgs() { AfterLogin = afterLogin });

                _analiticsService.TrackQuestionSent(null, _event.Title ?? string.Empty);
            }
            else
            {
                // When offline, the post is not attempted and the user sees the same alert as a
                // failed post. The typed text is kept.
                if (_reachabilityService.InternetConnectionStatus() == NetworkStatus.NotReachable )
                {
                    _alertService.Show(FailedToPostAlert);
                }
                else
                {
                    // Makes the next Init skip its initial fetch, since OnAuthorized will post the
                    // question and add it to the list.
                    _questionLoaded = true;
                    LogIn();
                }
            }
        }

        private void LogIn()
        {
            // These handlers are detached again in OnAuthorized or OnAuthCancelled, depending on
            // how authorization ends.
            _authService.AuthorizationComplite += OnAuthorized;
            _authService.AuthCancelled += OnAuthCancelled;
            var parameter = new AuthViewModel.Request(Strings.EventQuestion_loginMessage);
            // Marks the auth screen as requested by this view model, using the MvxRequestedBy
            // constant defined above.
            var requestedByAuth = new MvxRequestedBy(MvxRequestedByType.Bookmark, MvxRequestedBy);

            ShowViewModel<AuthViewModel>(parameter, requestedBy: requestedByAuth);
        }

        private void OnAuthCancelled (object sender, EventArgs e)
        {
            _authService.AuthorizationComplite -= OnAuthorized;
            _authService.AuthCancelled -= OnAuthCancelled;
        }

        private EventQuestion CreateQuestion()
        {
            return new EventQuestion
            {
                UserId         = _authService.UserId,
                UserName       = _authService.UserName,
                EventId        = _event.Id,
                Question       = NewQuestionMesssage.Replace('\n', ' ').Replace('\t', ' '),
                Timestamp      = DateTime.Now,
                ConferenceId   = Mvx.Resolve<IConferenceManager>().CurrentConferece.Id,
            };
        }

        private void OnAuthorized(object sender, EventArgs args)
        {
            _authService.AuthorizationComplite -= OnAuthorized;
            RaisePropertyChanged(() => AdditionalText);
            // Retries the post with the text still held in NewQuestionMesssage, flagged so
            // QuestionPosted reports AfterLogin as true.
            PostQuestion(true);
        }

        private void LoginOrLogout()
        {
            if(IsLoggedIn)
            {
                _confirmationService.ShowConfirmationDialog(LogoutConfirmation);
            }
            else
            {
                LogIn();
            }
        }

        private void LogOut()
        {
            // The handler is attached before Logout is called so a LoggedOut event raised during
            // that call is not missed.
            _authService.LoggedOut += OnLoggedOut;
            _authService.Logout();
        }

        private void OnLoggedOut(object sender, EventArgs e)
        {
            _authService.LoggedOut -= OnLoggedOut;
            // Refreshes the login/logout button label once the service reports that logout has
            // finished.
            RaisePropertyChanged(() => AdditionalText);
        }
    }
}
