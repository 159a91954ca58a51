/*
 * Presents one speaker in a list, reading its fields from a SpeakerShortEntity. Touch commands
 * toggle a highlight alpha, and the show command logs an analytics event and then navigates to
 * SpeakerViewModel with the speaker's id. The entity is either handed in through CreateForSpeaker
 * or looked up by id in Init, which also runs after a reload from a saved bundle.
 */
using System;
using System.Windows.Input;
using System.Linq;
using Cirrious.CrossCore;
using Events.DataBindings;
using Events.DAL;
using Events.Domain.Entities;
using Events.ViewModels;
using Events.PlatformBridge;
using Cirrious.MvvmCross.Plugins.File;
using Cirrious;
using Cirrious.MvvmCross.ViewModels;

namespace Events.ViewModels
{
	public class SpeakerShortViewModel : BaseViewModel, IShowable
	{
	    /// <summary>
	    /// Resolved on the first access to Value, not when the type is initialised.
	    /// </summary>
	    protected static readonly Lazy<IMvxFileStore> FileStoreHolder = new Lazy<IMvxFileStore>(Mvx.Resolve<IMvxFileStore>);

        public SpeakerShortViewModel() { }

        private SpeakerShortEntity _speaker;

        public SpeakerShortEntity Speaker { 
            get {
                return _speaker;
            }
            set {
                _speaker = value;
            }
        }

        /// <summary>
        /// These getters dereference Speaker, so CreateForSpeaker or Init must have set it before
        /// any of them is read.
        /// </summary>
        public int Id { 
            get {
                return Speaker.Id;
            }
        }

        public string FirstName { 
            get {
                return Speaker.FirstName;
            }
        }

        public string LastName { 
            get {
                return Speaker.LastName;
            }
        }

        public string FullName { 
            get {
                // Puts the last name first: FirstName "Ann" and LastName "Lee" give "Lee Ann",
                // while ReverseName gives "Ann Lee". A missing part becomes an empty string.
                return string.Format("{1} {0}", Speaker.FirstName ?? string.Empty, Speaker.LastName ?? string.Empty);
            }
        }

        public string ReverseName { 
            get {
                return string.Format("{0} {1}", Speaker.FirstName ?? string.Empty, Speaker.LastName ?? string.Empty);
            }
        }

        public Name NameStruct { 
            get {
                return new Name()
                {
                    FirstName = Speaker.FirstName ?? string.Empty,
                    LastName = Speaker.LastName ?? string.Empty
                };
            }
        }

        public string Thumbnail { 
            get {
                return Speaker.ThumbnailName != null ? Speaker.ThumbnailName : null;
            }
        }

        public string Image { 
            get {
                return Speaker.ImageName;
            }
        }

        public string Company { 
            get {
                return Speaker.Company;
            }
        }


        private string _highlightColor;

        /// <summary>
        /// Stored only; changing it raises no notification.
        /// </summary>
        public string HighlightColor { 
            get {
                return _highlightColor;
            }
            set {
                _highlightColor = value;
            }
        }

        bool _isItemTouched;

        public bool IsItemTouched {
            get
            {
                return _isItemTouched;
            }
            set
            {
                _isItemTouched = value;
                // FronColorAlpha depends on this flag, so it is raised as well.
                RaisePropertyChanged(() => IsItemTouched);
                RaisePropertyChanged(() => FronColorAlpha);
            }
        }

        private const float defaultAlpha = 0.6f;

        /// <summary>
        /// Touching gives 0.6 and releasing gives 0.
        /// </summary>
        public float FronColorAlpha { 
            get { 
                if (IsItemTouched)
                    return defaultAlpha;
                return 0;
            }
        }

        /// <summary>
        /// Each read builds a new MvxCommand.
        /// </summary>
        public ICommand ShowSelfCommand { 
            get {
                return new MvxCommand(ShowSelf );
            }
        }

        public ICommand SpeakerItemTouch { 
            get {
                return new MvxCommand(OnTouch);
            }
        }

        public ICommand SpeakerItemUntouch { 
            get {
                return new MvxCommand(OnUntouch);
            }
        }

        public const string RequestedByAdditional = "SpeakerViewModel";

        private void ShowSelf()
        {
            var requestedById = new MvxRequestedBy(MvxRequestedByType.UserAction, SpeakerShortViewModel.RequestedByAdditional);
			var lastName = Speaker.LastName == null ? "" : Speaker.LastName;
			var firstName = Speaker.FirstName == null ? "" : Speaker.FirstName;
            // The analytics name is last name, then first name, the same order as FullName, with
            // nulls turned into empty strings.
            Mvx.Resolve<Flurry.IAnalyticsService>().TrackSpeakerDetailsViewed(null, lastName+ " " + firstName);
            // Passes only the id, as parameter speakerId, and marks the request as a user action
            // tagged with RequestedByAdditional.
            ShowViewModel<SpeakerViewModel>(new { speakerId = Speaker.Id }, null, requestedById);
        }

        public void OnTouch()
        {
            this.IsItemTouched = true;
        }

        public void OnUntouch()
        {
            this.IsItemTouched = false;
        }

        public static SpeakerShortViewModel CreateForSpeaker(SpeakerShortEntity speaker)
        {
            var instance = new SpeakerShortViewModel();

            instance.Speaker = speaker;
            // Speaker is already set, so Init skips the lookup and the -1 is never used.
            instance.Init(-1);
            return instance;
        }

        public void Init(int speakerId)
        {
            // Loads only when no entity is set, so a later call cannot replace an existing
            // speaker.
            if(Speaker == null)
                Speaker = Mvx.Resolve<ISpeakerAccessor>().Find (speakerId);
        }

        public override string Title { 
            get {
                return Strings.Title_speaker;
            }
        }

        protected override void ReloadFromBundle(IMvxBundle state)
        {
            base.ReloadFromBundle(state);
            // Treats the value under whichever key Data.Keys yields first as the id. Non-numeric
            // text is ignored, but int.Parse can still throw OverflowException for an out-of-range
            // number, and that exception is not caught.
            if (state != null && state.Data != null && state.Data.Any())
            {
                try
                {
                    var speakerId = int.Parse(state.Data[state.Data.Keys.First()]);
                    this.Init(speakerId);
                }
                catch(System.FormatException)
                {                    
                }
            }
        }
	}
}
