/*
 * View model for one item on a schedule grid: X, Y and Width place it, and the other properties
 * carry its text, speakers, image and colors. The constructor subscribes to FavoritesHasChanged,
 * letting through only payloads equal to this item's Id, and reloads IsFavorite from IIdStorage
 * when one arrives. ToggleFavoriteCommand flips IsFavorite, adds or removes the Id under
 * FavoriteKey and logs analytics; ShowSelfCommand opens TimeTableItemViewModel for the Id. Each
 * read of a command property builds a new command.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Windows.Input;
using Cirrious.CrossCore;
using Cirrious.MvvmCross.Community.Plugins.Sqlite;
using Cirrious.MvvmCross.ViewModels;
using Events.Data.Domain;
using Events.DAL;
using Events.Utils;
using Events.ViewModels;
using Newtonsoft.Json;

namespace Events
{
    public class ScheduledViewModel
            : MvxViewModel, 
                IScheduledEvent,
                ViewModels.IEventWithSpeakers
    {
        private int _position;
        private int _horizontalSize;
        private int _line;
        private int _minutes;
        private string _color;
        private object _nativeColorObject;
        private object _highlightedColor;
        private int? _id;
        private ViewState _viewState;
        private object _view;
        private string _event;
        private string _title;
        private List<ViewModels.SpeakerShortViewModel> _speakers;
        private string _image;
        private bool isFavorite;
        private bool isEventLast;

        /// <summary>
        /// Favorites can be toggled only for SessionEvent items; this public field defaults to
        /// None, so it must be set before ToggleFavoriteCommand is enabled.
        /// </summary>
        public EventStyle Type = EventStyle.None;

        public ScheduledViewModel()
        {
            ViewState = ViewState.NotVisible;
            IsFavorite = false;
            // The filter runs per notification, so it compares against whatever Id holds then
            // rather than the null Id has during construction; the Id != null check keeps a
            // payload of 0 from matching an item with no Id.
            Mvx.Resolve<NotificationCenter>().AddObserverForNotification(
                    StandartNotificationsList.FavoritesHasChanged,
                        OnNotificationForAppropriateId,
                            o => (int) o == Id.GetValueOrDefault() && Id != null);
        }

        public int X
        {
            get { return _position; }
            set { _position = value; }
        }

        public int Width
        {
            get { return _horizontalSize; }
            set { _horizontalSize = value; }
        }

        public int Y
        {
            get { return _line; }
            set { _line = value; }
        }

        public int Minutes
        {
            get { return _minutes; }
            set { _minutes = value; }
        }

        public string Color
        {
            get { return _color; }
            set { _color = value; }
        }

        public object NativeColorObject
        {
            get { return _nativeColorObject; }
            set { _nativeColorObject = value; }
        }

        public object HighlightedColor
        {
            get { return _highlightedColor; }
            set { _highlightedColor = value; }
        }

        public int? Id
        {
            get { return _id; }
            set { _id = value; }
        }

        public ViewState ViewState
        {
            get { return _viewState; }
            set { _viewState = value; }
        }

        public object View
        {
            get { return _view; }
            set { _view = value; }
        }

        public string Time
        {
            get { return _event; }
            set { _event = value; }
        }

        public string Title
        {
            get { return _title; }
            set { _title = value; }
        }

        public List<ViewModels.SpeakerShortViewModel> Speakers
        {
            get { return _speakers; }
            set { _speakers = value; }
        }

        public bool HasSpeakers
        {
            // False for both a null list and an empty one.
            get { return  Speakers != null && Speakers.Count > 0;}
        }

        public string Image
        {
            get { return _image; }
            set { _image = value; }
        }

        /// <summary>
        /// The setter raises no change notification; ToggleFavorite and
        /// OnNotificationForAppropriateId raise PropertyChanged themselves.
        /// </summary>
        public bool IsFavorite
        {
            get { return isFavorite; }
            set
            {
                isFavorite = value;

            }
        }

        public bool IsEventLast
        {
            get { return isEventLast; }
            set { isEventLast = value; }
        }

        public ICommand ShowSelfCommand
        {
            get
            {
                return new MvxCommand(ShowSelf, CanShowSelf);
            }
        }

        public ICommand ToggleFavoriteCommand
        {
            get
            {
                return new MvxCommand(ToggleFavorite, CanToggleFavorite);
            }
        }

        private bool CanToggleFavorite()
        {
            return Id != null && Type == EventStyle.SessionEvent;
        }

        private void ToggleFavorite()
        {
            // Stores the flipped value and uses it to choose the branch: false becomes true, so
            // the Id is added under FavoriteKey.
            var favoriteMarked = IsFavorite = !IsFavorite;
            if (favoriteMarked)
            {
                Mvx.Resolve<IIdStorage>().AddIdForKey(
                    Id.Value,
                        IdStorageKeys.FavoriteKey);
                Mvx.Resolve<Flurry.IAnalyticsService>().TrackFavoriteMarkedEvent(
            "From Schedule", Title);
            }
            else
            {
                Mvx.Resolve<IIdStorage>().RemoveIdForKey(
                    Id.Value,
                        IdStorageKeys.FavoriteKey);
                Mvx.Resolve<Flurry.IAnalyticsService>().TrackFavoriteRemovedEvent(
            "From Schedule", Title);
            }

            // Raised once, after storage and analytics calls, so bound views show the new state.
            RaisePropertyChanged(() => IsFavorite);
        }

        private bool CanShowSelf()
        {
            // Disabled both when Id is null and when the sessions accessor has no record for it.
            return Id != null && Mvx.Resolve<ISessionsAccessor>().CheckExists(Id.Value); 
        }

        private void ShowSelf()
        {
			// Sends the Id in a request object and marks the navigation as a user action; the
			// analytics call follows.
			ShowViewModel<TimeTableItemViewModel>(
				 new TimeTableItemViewModel.Request(_id.Value),
				 null,
				 new MvxRequestedBy(MvxRequestedByType.UserAction));
            Mvx.Resolve<Flurry.IAnalyticsService>().TrackSessionDetailsViewedEvent(
            "From Schedule", Title);

        }

        /// <summary>
        /// Reads the state back from storage instead of toggling, so the item ends up matching what
        /// is stored.
        /// </summary>
        private void OnNotificationForAppropriateId()
        {
            // Id is non-null here because the subscription filter rejects notifications while Id
            // is null.
            IsFavorite = Mvx.Resolve<IIdStorage>()
                .ContainsIdForKey(Id.Value, IdStorageKeys.FavoriteKey);

            RaisePropertyChanged(() => IsFavorite);
        }
    }
}
