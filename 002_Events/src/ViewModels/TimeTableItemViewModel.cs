/*
 * Presents one timetable event, both as a list row and as a detail screen. Rows come from
 * CreateInstance with a short entity, while detail screens get a Request with the event id, and
 * Init or ReloadFromBundle then loads the entity through the sessions accessor. Most properties
 * read straight from the wrapped entity. Favorite state lives in IIdStorage under the favorite
 * key. The question count is fetched lazily and asynchronously, with -1 meaning not yet known.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Input;
using Cirrious.CrossCore;
using Cirrious.CrossCore.Core;
using Cirrious.MvvmCross.Plugins.File;
using Cirrious.MvvmCross.ViewModels;
using Events.DAL;
using Events.DAL.Accessors.Interface;
using Events.DataBindings;
using Events.Domain.Entities;
using Events.Flurry;
using Events.Services;
using Strings = Events.Strings;

namespace Events.ViewModels
{
    #region Infrastructure classes/enums

    /// <summary>
    /// Source for data item for timetable
    /// </summary>
    public class TimeTableItemViewModel : BaseViewModel, IEventWithSpeakers
    {
        /// <summary>
        /// Kind of row; only Event lets the favorite toggle and the self-navigation command run.
        /// </summary>
        public enum ItemType
        {
            Event,
            CommonEvent,
            PlaceHolder,
            Separator,
        }

        /// <summary>
        /// Navigation parameter; its property name matches the eventId parameter of Init.
        /// </summary>
        public sealed class Request
        {
            public Request(int eventId)
            {
                this.eventId = eventId;
            }

            public int eventId { get; private set; }
        }

        private const string FavoriteIconName = "actionbar_favorite_true";
        private const string NonFavoriteIconName = "actionbar_favorite_false";

        /// <summary>
        /// The file store is resolved only when Value is first read.
        /// </summary>
        private static readonly Lazy<IMvxFileStore> FilestoreHolder = new Lazy<IMvxFileStore>(Mvx.Resolve<IMvxFileStore>);

        protected BaseEventEntity _source;
        private bool _questionLoadingInProgress;
        private ItemType _eventType;
        /// <summary>
        /// Volatile because the async fetch writes it while bindings read it; -1 is the "not
        /// fetched yet" marker tested by IsQuestionCountKnown.
        /// </summary>
        private volatile int _questionsCount = -1;
        private bool _isItemTouched;
        private const float defaultAlpha = 0.6f;

        public ItemType EventType
        {
            get { return _eventType; }
            protected set { _eventType = value; }
        }

        private bool _prepared;

        public TimeTableItemViewModel(ISessionsAccessor sessionRepository)
        {
        }

        private TimeTableItemViewModel()
            : this(Mvx.Resolve<ISessionsAccessor>())
        {
        }

        /// <summary>
        /// The chained constructor runs first and sets CommonEvent, so this body's assignment makes
        /// Event the final type.
        /// </summary>
        protected TimeTableItemViewModel(EventShortEntity src)
            : this(src as BaseEventEntity)
        {
            EventType = ItemType.Event;
        }

        /// <summary>
        /// Other constructors leave _source null until Init fills it.
        /// </summary>
        protected TimeTableItemViewModel(BaseEventEntity src)
            : this(Mvx.Resolve<ISessionsAccessor>())
        {
            EventType = ItemType.CommonEvent;
            _source = src;
        }

        public override string AdditionalText
        {
            get
            {
                return IsFavorite ? FavoriteIconName : NonFavoriteIconName;
            }
        }

        public override bool ShowAdditional
        {
            get
            {
                return true;
            }
        }

        public override ICommand AdditionalClickCommand
        {
            get
            {
                return ToggleFavoriteCommand;
            }
        }

        public int Minutes
        {
            get
            {
                // The cast truncates, e.g. 90.5 minutes gives 90.
                var result = (EndTime - StartTime).TotalMinutes;
                return (int)result;
            }
        }

        public int Id
        {
            get
            {
                return _source.Id;
            }
        }

        public TimeSpan Duration
        {
            get
            {
                return EndTime - StartTime;
            }
        }

        public bool IsHaveSection
        {
            get
            {
                // True only for short entities that carry a track.
                var eventShortEntity = _source as EventShortEntity;
                return eventShortEntity != null && eventShortEntity.TrackShort != null;
            }
        }

        public string Section
        {
            get
            {
                string result = null;
                // Only Event items with a track get a section name; every other type yields null.
                switch (EventType)
                {
                    case ItemType.Event:
                        var eventEntity = _source as EventEntity;
                        if (eventEntity.TrackShort != null)
                        {
                            result = eventEntity.TrackShort.Name;
                        }
                        break;
                }

                return result;
            }
        }


        public List<string> Place
        {
            get
            {
                var interactor = Mvx.Resolve<ILocationAccessor>();
                // Queries the location accessor on every read; an event with no locations gets the
                // single entry "None", so the list is never empty.
                var result = interactor.FindAllWithSession(_source).Select(location => location.Name).ToList();
                if (result.Count == 0)
                {
                    result.Add("None");
                }
                return result;
            }
        }

        public string FirstPlace
        {
            get
            {
	            // Place never returns null, so this gives the first location name or "None".
	            return Place != null ? Place.FirstOrDefault() : null;
            }
        }

        public string QuestionsTitle
        {
            get
            {
                // The || short-circuits, so while the count is unknown QuestionsCount is not read
                // and no fetch is started; "open" shows for unknown or positive counts, "ask" only
                // for a known zero.
                return !IsQuestionCountKnown || QuestionsCount > 0 ? Strings.EventQuestion_buttonOpen : Strings.EventQuestion_buttonAsk;
            }
        }

        public void ShowLoginViewModel()
        {
            var request1 = new AuthViewModel.Request(Strings.EventQuestion_loginMessage);

			var request2 = new MvxRequestedBy(MvxRequestedByType.Bookmark, GetType().Name);

			// Navigates to the login screen with the question-login message, tagging the request
			// with this type's name.
			ShowViewModel<AuthViewModel>(request1, null, request2);
        }
			
        public int QuestionsCount
        {
            get
            {
                var result = 0;
                // While the count is unknown, the getter starts a fetch and returns 0 for now.
                if (_questionsCount == -1)
                {
                    SetQuestionsCountAsync();
                }
                else
                {
                    result = _questionsCount;
                }

                return result;
            }
            set
            {
                _questionsCount = value;
                // Notifications go to the main thread because the setter is also called from the
                // async fetch continuation; every property that depends on the count is refreshed.
                InvokeOnMainThread(() =>
                {
                    RaisePropertyChanged(() => QuestionsCount);
                    RaisePropertyChanged(() => QuestionsTitle);
                    RaisePropertyChanged(() => IsQuestionCountKnown);
                    RaisePropertyChanged(() => ShowQuestionCount);
                    RaisePropertyChanged(() => ShowEventQuestionsCommand);
                    RaisePropertyChanged(() => AdditionalClickCommand);
                    // Clears the spinner after any assignment, including the reset to -1 in
                    // ReloadQuestionsCount.
                    ShowQuestionLoading = false;
                });
            }
        }

        public bool IsQuestionCountKnown
        {
            get { return !(_questionsCount == -1); }
        }

        public bool ShowQuestionCount
        {
            get { return IsQuestionCountKnown && QuestionsCount > 0; }
        }

        public bool ShowQuestionLoading
        {
            get
            {
                return _questionLoadingInProgress;
            }

            set
            {
                _questionLoadingInProgress = value;
                InvokeOnMainThread(() => RaisePropertyChanged(() => ShowQuestionLoading));
            }
        }

        private async void SetQuestionsCountAsync()
        {
            ShowQuestionLoading = true;
            var result = await Mvx.Resolve<IEventQuestionsAccessor>().FetchAsync(_source.Id);
            // The fetched result goes into the shared questions cache before the count is set,
            // even when it is null.
            Mvx.Resolve<IEventQuestionsCache>().AddQuestionsToCache(_source.Id, result);
            if (result != null)
            {
                // A null result counts as zero questions.
                QuestionsCount = result.Count;
            }
            else
            {
                QuestionsCount = 0;
            }
        }

        public DateTime StartTime
        {
            get { return _source.RealStartTimeLocal; }
        }

        public DateTime EndTime
        {
            get { return _source.RealEndTimeLocal; }
        }

        public string TimeString
        {
            // 24-hour format without a leading zero on the hour, e.g. 9:05 or 14:30.
            get { return StartTime.ToString(@"H:mm"); }
        }


        public List<SpeakerShortViewModel> Speakers
        {
            get
            {
                // Speaker view models are rebuilt on every read, each tinted with this row's
                // Color.
                var result = _source.SpeakersList.Select(i =>
                {
                    var sm = SpeakerShortViewModel.CreateForSpeaker(i);
                    sm.HighlightColor = Color;
                    return sm;
                }).ToList();
                return result;
            }
        }


        public bool HasSpeakers
        {
            get
            {
                return _source.SpeakersList.Any();
            }
        }


        public string EventTitle
        {
            get { return _source.Title; }
        }


        public string Color
        {
            get
            {
                var result = string.Empty;
                // A short entity's track color is preferred over its own color; other entities get
                // no color here.
                if (_source is EventShortEntity)
                {
                    var shortSess = _source as EventShortEntity;
                    if (shortSess.TrackShort != null)
                        result = shortSess.TrackShort.Color;
                    else
                        result = shortSess.Color;
                }

                // Null or empty colors fall back to gray.
                if (result == null || result == string.Empty)
                    result = "#808080";

                return result;
            }
        }

        public string Description
        {
            get
            {
                var item = _source;
                var shortSess = item as EventEntity;
                // Only EventEntity sources carry a description; others give null, which makes
                // HasDescription false.
                return shortSess != null ? shortSess.Description : null;
            }
        }

        public bool HasDescription
        {
            get { return !string.IsNullOrWhiteSpace(Description); }
        }

        public string Image
        {
            get
            {
                return _source.Image;
            }
        }

        public string Thumbnail
        {
            get
            {
                var shortSess = _source as EventShortEntity;
                // Falls back to the full image for entities that are not short events.
                return shortSess != null ? shortSess.Thumbnail : Image;
            }
        }

        public bool IsFavorite
        {
            get
            {
                // Reads storage on every call, so the value reflects changes made by any other
                // view model for the same id.
                return Mvx.GetSingleton<IIdStorage>().ContainsIdForKey(_source.Id, IdStorageKeys.FavoriteKey);
            }
            set
            {
                // Analytics are recorded only on an actual change; the storage write and
                // notifications below still run when the value is unchanged.
                if (IsFavorite != value)
                {
                    var analyticsService = Mvx.Resolve<IAnalyticsService>();
                    if (analyticsService != null)
                    {
                        if (value)
                            analyticsService.TrackFavoriteMarkedEvent("From Session Details", _source.Title);
                        else
                            analyticsService.TrackFavoriteRemovedEvent("From Session Details", _source.Title);
                    }
                }

                if (value)
                {
                    var store = Mvx.GetSingleton<IIdStorage>();
                    store.AddIdForKey(_source.Id, IdStorageKeys.FavoriteKey);
                }
                else
                {
                    var store = Mvx.GetSingleton<IIdStorage>();
                    store.RemoveIdForKey(_source.Id, IdStorageKeys.FavoriteKey);
                }
				RaisePropertyChanged(() => IsFavorite);
                // AdditionalText derives from IsFavorite, so its icon name has to be refreshed
                // too.
                RaisePropertyChanged(() => AdditionalText);
            }
        }
			
        public bool IsItemTouched
        {
            get { return _isItemTouched; }
            set 
            { 
                _isItemTouched = value; 
                RaisePropertyChanged(() => IsItemTouched);
                // FronColorAlpha is derived from this flag, so both notifications are raised.
                RaisePropertyChanged(() => FronColorAlpha);
            }
        }
			
        public float FronColorAlpha
        {
            // Touched rows are fully opaque; others use 0.6.
            get { return IsItemTouched ? 1.0f : defaultAlpha; }
        }

        public override string Title
        {
            get
            {
                return Strings.Title_report;
            }
        }


        #region Item commands

        #region Item commands

        public ICommand ShowSelfCommand
        {
            // A new command is created on every read; CanShowSelf limits it to Event rows.
            get { return new MvxCommand(ShowSelf, CanShowSelf); }
        }
        #endregion

        #region Item commands

        public ICommand ToggleFavoriteCommand
        {
            get { return new MvxCommand(ToggleFavorite, CanToggleFavorite); }
        }

        public ICommand ReportItemTouch
        {
            get { return new MvxCommand(OnTouch); }
        }

        public ICommand ReportItemUntouch
        {
            get { return new MvxCommand(OnUntouch); }
        }

        public ICommand ShowEventQuestionsCommand
        {
            get { return new MvxCommand(ShowEventQuestions); }
        }


        #endregion

        #endregion


        #region Item Command handlers

        private void ToggleFavorite()
        {
            IsFavorite = !IsFavorite;
        }

        private bool CanToggleFavorite()
        {
            return EventType == ItemType.Event;
        }

        private void ShowSelf()
        {
            var requestedBy = new MvxRequestedBy(MvxRequestedByType.Bookmark);
            var request = new Request(_source.Id);
            MvxRequestedBy bundle = requestedBy;
            // Opens another instance of this type; the Request's eventId reaches the new
            // instance's Init, which loads the entity.
            ShowViewModel<TimeTableItemViewModel>(request, null, bundle);
            var flurry = Mvx.Resolve<IAnalyticsService>();
            flurry.TrackSessionDetailsViewedEvent(string.Empty, _source.Title);
        }

        private void ShowEventQuestions()
        {
            var requestedBy = new MvxRequestedBy(MvxRequestedByType.Bookmark);
            var request = new Request(_source.Id);
            MvxRequestedBy bundle = requestedBy;
            // The question list receives the same id-carrying Request.
            ShowViewModel<EventQuestionListViewModel>(request, null, bundle);
            var data = bundle.AdditionalInfo;
            var flurry = Mvx.Resolve<IAnalyticsService>();
            flurry.TrackQuestionsViewedEvent(string.Empty, _source.Title);
        }

        private bool CanShowQuestions()
        {
            return IsQuestionCountKnown;
        }

        public void OnTouch()
        {
            IsItemTouched = true;
        }

        public void OnUntouch()
        {
            IsItemTouched = false;
        }

        private bool CanShowSelf()
        {
            return EventType == ItemType.Event;
        }
        #endregion

        #region Methods

        public void ReloadQuestionsCount()
        {
            // Marks the count unknown so the next read of QuestionsCount starts a fresh fetch; the
            // setter's notifications make bindings re-read.
            QuestionsCount = -1;
        }
        #endregion

        #region Init methods
        private void Prepare()
        {
            // Idempotent: later calls return at once.
            if (_prepared)
                return;

            _prepared = true;
        }

        /// <summary>
        /// Reached by navigation with the id from Request; the constructor used there does not set
        /// EventType, so it stays the enum default, Event.
        /// </summary>
        public void Init(int eventId)
        {
            Prepare();

            DisposeOnPop = true;
            _source = Mvx.Resolve<ISessionsAccessor>().Find(eventId);
        }

        protected override void ReloadFromBundle(IMvxBundle state)
        {
            base.ReloadFromBundle(state);

            if (state != null && state.Data != null && state.Data.Any())
            {
                try
                {
                    // Takes the value of the first entry whatever its key; SaveStateToBundle
                    // writes it under "id". A non-numeric value is ignored and _source stays
                    // unset.
                    var id = int.Parse(state.Data[state.Data.Keys.First()]);

                    Init(id);
                }
                catch (FormatException)
                {
                }
            }
        }

        protected override void SaveStateToBundle(IMvxBundle bundle)
        {
            base.SaveStateToBundle(bundle);

            // Needs _source to be loaded, since its id is written as a string.
            bundle.Data.Add("id", _source.Id.ToString());
        }

        public static TimeTableItemViewModel CreateInstance(EventShortEntity src)
        {
            var item = new TimeTableItemViewModel(src);
            item.EventType = ItemType.Event;
            // Marks the item prepared, so a later Init call skips that step.
            item.Prepare();
            return item;
        }
        #endregion
        public override string ToString()
        {
            // Shows the type, the title (empty if null) and the start as month.day hour:minute
            // with the UTC offset.
            return string.Format("[TimeTableItem_{0} title={1} start={2}", EventType, EventTitle ?? string.Empty,
                                 StartTime.ToString(@"MM.dd HH:mm zzz"));
        }
    }
    #endregion
}
