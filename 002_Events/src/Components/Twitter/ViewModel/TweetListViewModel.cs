/*
 * Drives a segmented list of tweets that switches between a timeline service and a hashtag
 * service. Selecting a segment swaps the service, which clears the list and starts FetchNew. The
 * refresh commands call FetchNew or FetchOld with the newest or oldest shown id as the paging
 * bound. Fetch callbacks update the list, the per-service refreshing flags and the unavailable
 * message, raising property changes through InvokeOnMainThread. Init builds the segments and
 * subscribes PostError to request-failure notifications.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Cirrious.CrossCore;
using Events.Components.Twitter;
using Events.DataBindings;
using Events.PlatformBridge;
using Events.Utils;
using Cirrious.MvvmCross.ViewModels;
using Events.Services;
using Events.ViewModels;
using Events.Components.Twitter.ViewModel;
using System.Windows.Input;
using TwitterComponent = Events.Components.Twitter.TwitterHashtagComponent;

namespace Events.Components.Twitter.ViewModel
{
    public sealed class TweetListViewModel : SegmentedViewModel
    {
        private const string LTag = "TweetListViewModel";
        private readonly Logger _logger;
        private readonly SimpleObservableCollection<TweetViewModel> _tweets = new SimpleObservableCollection<TweetViewModel>();
        private ITwitterService _twitterService;
        private bool _isNetworkUnReachable;
        private string _networkUnAvaliableMessage;
        private bool _unavailableMessageIsVisible;
        /// <summary>
        /// Flags are keyed by service instance. An entry is added with false the first time
        /// IsRefreshingHead or IsRefreshingTail reads it for the current service.
        /// </summary>
        private volatile IDictionary<ITwitterService, bool> _isRefreshingHead = new Dictionary<ITwitterService, bool>();
        private volatile IDictionary<ITwitterService, bool> _isRefreshingTail = new Dictionary<ITwitterService, bool>();

        public TweetListViewModel(Logger logger, ITwitterTimelineService twitterService)
        {
            _logger = logger;
            _twitterService = twitterService;
            _logger.Debug(LTag, "Initialized");
        }

        public ITwitterService TwitterService
        {
            get { return _twitterService; }
            set
            {
                // Assigning the same instance does nothing. A different instance clears the shown
                // tweets and fetches again, and NewestId is null because the list is now empty.
                if (_twitterService != value)
                {
                    _twitterService = value;
                    Tweets.Clear();
                    FetchNew();
                }
            }
        }

        new public SegmentItemViewModel SelectedItem
        {
            get { return base.SelectedItem; }
            set
            {
                // The first segment selects the timeline service and every other segment selects
                // the hashtag service. The service is switched before the base selection is
                // stored.
                if (this.SegmentItems[0].Equals(value))
                {
                    this.TwitterService = Mvx.Resolve<ITwitterTimelineService>();
                }
                else
                {
                    this.TwitterService = Mvx.Resolve<ITwitterHashtagService>();
                }
                base.SelectedItem = value;
            }
        }

        public bool IsNetworkUnReachable
        {
            get { return _isNetworkUnReachable; }
            set
            {
                // While any tweet is shown, the stored flag keeps its old value, so neither a
                // failure nor a recovery changes it. The change notification is raised either way.
                if (!Tweets.Any())
                {
                    _isNetworkUnReachable = value;
                }
                RaisePropertyChanged(() => IsNetworkUnReachable);
            }
        }

        public string NetworkUnAvaliableMessage
        {
            get
            {
                // The first read loads the localized text and, as a side effect, starts FetchNew.
                // Later reads return the cached text.
                if (_networkUnAvaliableMessage == null || _networkUnAvaliableMessage == "")
                {
                    _networkUnAvaliableMessage = Strings.Network_unreachable_message;
                    FetchNew();
                }
                return _networkUnAvaliableMessage;
            }
        }

        public bool UnavailableMessageIsVisible
        {
            get
            {
                // The message is visible only when the network is flagged unreachable and neither
                // the list nor the service buffer holds any tweet. The cast requires the current
                // service to derive from TwitterService.
                if (IsNetworkUnReachable)
                {
                    var twitterService = (TwitterService)this.TwitterService;
                    int buffedTweetsCount = twitterService.BufferCount;
                    if (Tweets.Count == 0 && buffedTweetsCount == 0)
                    {
                        InvokeOnMainThread(() => RaisePropertyChanged(() => Tweets));
                        _unavailableMessageIsVisible = true;
                    }
                    else
                    {
                        _unavailableMessageIsVisible = false;
                    }
                }
                else
                {
                    _unavailableMessageIsVisible = false;
                }
                return _unavailableMessageIsVisible;
            }
        }

        public IObservableCollection<TweetViewModel> Tweets
        {
            get { return _tweets; }
        }

        public string NewestId
        {
            // The list is kept newest first, so index 0 is the newest tweet and the last item is
            // the oldest. Both ids are null when the list is empty; PrepareNewQuery turns a null
            // id into a query without since_id.
            get { return Tweets.Count > 0 ? Tweets[0].Id : null; }
        }

        public string OldestId
        {
            get { return Tweets.Count > 0 ? Tweets[Tweets.Count - 1].Id : null; }
        }

        #region public commands

        public ICommand RefreshHeadCommand
        {
            get
            {
                // Both commands are disabled while either fetch of the current service is marked
                // as running. A new command object is created on every read.
                return new MvxCommand(() => { FetchNew(); },
                    () => !IsRefreshAnyNow);
            }
        }

        public ICommand RefreshTailCommand
        {
            get
            {
                return new MvxCommand(FetchOld, () => !IsRefreshAnyNow);
            }
        }

        #endregion

        #region public attributes

        private bool IsRefreshAnyNow
        {
            get { return IsRefreshingHead || IsRefreshingTail; }
        }

        public bool IsRefreshingHead
        {
            get
            {
                if (!_isRefreshingHead.ContainsKey(this.TwitterService))
                {
                    _isRefreshingHead.Add(this.TwitterService, false);
                }
                return _isRefreshingHead[this.TwitterService];
            }
            set
            {
                if (IsRefreshingHead != value)
                {
                    _isRefreshingHead[this.TwitterService] = value;
                    InvokeOnMainThread(() => RaisePropertyChanged(() => IsRefreshingHead));
                }
            }
        }

        public bool IsRefreshingTail
        {
            get
            {
                if (!_isRefreshingTail.ContainsKey(this.TwitterService))
                {
                    _isRefreshingTail.Add(this.TwitterService, false);
                }
                return _isRefreshingTail[this.TwitterService];
            }
            set
            {
                if (IsRefreshingTail != value)
                {
                    _isRefreshingTail[this.TwitterService] = value;
                    InvokeOnMainThread(() => RaisePropertyChanged(() => IsRefreshingTail));
                }
            }
        }

        #endregion

        #region private methods

        private void FetchOld()
        {
            // When offline, the tail flag is not set, but the fetch is still requested and its
            // callback still clears the flag.
            if (Mvx.Resolve<INetworkReachability>().InternetConnectionStatus() == NetworkStatus.NotReachable)
            {
                IsNetworkUnReachable = true;
            }
            else
            {
                IsNetworkUnReachable = false;
                _logger.Debug(LTag, "start FetchOld");
                IsRefreshingTail = true;
            }

            RaisePropertyChanged(() => UnavailableMessageIsVisible);
            _twitterService.FetchOldAsync(OldestId, tweets =>
            {
                if (tweets != null)
                {
                    InvokeOnMainThread(() =>
                    {
                        // Older tweets are appended at the end on the main thread, which keeps the
                        // list newest first.
                        foreach (var tweet in tweets)
                        {
                            Tweets.Add(new TweetViewModel(tweet));
                        }
                    });
                }

                IsRefreshingTail = false;
                _logger.Debug(LTag, "finished FetchOld");
                InvokeOnMainThread(() => RaisePropertyChanged(() => Tweets));
            });
        }

        private void FetchNew()
        {
            if (Mvx.Resolve<INetworkReachability>().InternetConnectionStatus() == NetworkStatus.NotReachable)
            {
                IsNetworkUnReachable = true;
            }
            else
            {
                IsNetworkUnReachable = false;
                _logger.Debug(LTag, "start FetchNew");
                IsRefreshingHead = true;
            }

            RaisePropertyChanged(() => UnavailableMessageIsVisible);
            _twitterService.FetchNewAsync(NewestId, tweets =>
            {
                // For example, with the list [5,4] and a result [8,7,6], inserting the reversed
                // result at index 0 gives [8,7,6,5,4].
                if (tweets != null)
                {
                    // Newer tweets go on top in their own order, from the callback thread
                    // directly, unlike the main-thread append in FetchOld.
                    foreach (var tweet in tweets.Reverse())
                        Tweets.Insert(0, new TweetViewModel(tweet));
                    InvokeOnMainThread(() => RaisePropertyChanged(() => Tweets));
                }

                IsRefreshingHead = false;
                _logger.Debug(LTag, "finished FetchNew");
            });
        }

        #endregion

        public override string Title
        {
            get { return Strings.Title_news; }
        }

        private void PostError()
        {
            // Runs on a TwitterRequestFailed notification. A TwitterPostError notification is
            // posted only while a fetch of the current service is marked as running.
            IsNetworkUnReachable = true;
            InvokeOnMainThread(() => RaisePropertyChanged(() => UnavailableMessageIsVisible));
            if (IsRefreshAnyNow) 
                Mvx.Resolve<NotificationCenter>().PostNotification(StandartNotificationsList.TwitterPostError, null);
        }

        #region implement ViewModel
        
        public override void Init()
        {
            // The alias TwitterComponent means TwitterHashtagComponent, so each such UI component
            // becomes a segment. The last one found supplies User and HashTag to the extra hashtag
            // segment added after them.
            var components = Mvx.GetSingleton<IConferenceManager>().CurrentConferece.UIComponents;
            TwitterComponent userNewsComponent = null;
            foreach (var component in components) {
                if (component is TwitterComponent) {
                    userNewsComponent = (TwitterComponent)component;
                    Segments.Add(userNewsComponent);
                }
            }
            TwitterHashtagComponent hashtagNewsComponent = new TwitterHashtagComponent();

            hashtagNewsComponent.User = userNewsComponent.User;
            hashtagNewsComponent.HashTag = userNewsComponent.HashTag;

            Mvx.Resolve<ITwitterHashtagService>().WurmUpCache();
            Segments.Add(hashtagNewsComponent);
            if (Mvx.Resolve<INetworkReachability>().InternetConnectionStatus() == NetworkStatus.NotReachable)
            {
                IsNetworkUnReachable = true;
            }
            else
            {
                IsNetworkUnReachable = false;
            }
            Mvx.Resolve<NotificationCenter>().AddObserverForNotification(StandartNotificationsList.TwitterRequestFailed, PostError, null);

            base.Init();
        }
        
        #endregion
    }
}
