/*
 * Schedule entry view that binds its favorite star, background and time label to a
 * ScheduledViewModel and fills its speaker list in two phases. Render builds a
 * ScheduleReportViewRender holding only the speaker list's render result. ScheduleViewNew calls
 * Render on a background task and then posts Update to the UI thread. Update re-lays the view out
 * and pushes the speaker render, but only once per view model. Prerender runs when a node is
 * bound: it applies the model colour and clears the once-only flag when the model changes. Child
 * widgets are looked up lazily, and Dispose releases those already found.
 */
using System;
using System.Linq.Expressions;
using Android.Content;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Util;
using Android.Widget;
using Cirrious.CrossCore.Converters;
using Cirrious.MvvmCross.Binding.BindingContext;
using Cirrious.MvvmCross.ViewModels;
using Events.Android.Controls.ValueConverters;
using Events.Android.Utils.Images;
using Events.Domain;
using Events.Services;

namespace Events.Android.Views
{
    using Events.Android.Controls;
    using Events.Android.Controls.Reports;
    using View = global::Android.Views.View;

    public sealed class ScheduleReportView : ScheduledEventView
    {
        #region Fields

        private VerticalTextView _verticalTextView;
        private ReportItemSpeakerListView _speakerListView;
        private CustomImageView _starImageView;
        private RelativeLayout _starAreaLayout;
        private CustomBackgroundView _reportItem;
        /// <summary>
        /// True once the speaker list has been updated for its current SourceViewModel. Prerender
        /// sets it back to false when a different model is bound.
        /// </summary>
        private bool speakersRendered = false;
 
        #endregion

        #region Constructors
        
        public ScheduleReportView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
            Init();
        }

        public ScheduleReportView(Context context) : base(context)
        {
            Init();
        }

        public ScheduleReportView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Init();
        }

        public ScheduleReportView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
            Init();
        }

        private void Init()
        {
        }
        #endregion

        #region Data bindings
        
        /// <summary>
        /// The base bindings are created first; the set below adds this view's own targets and
        /// takes effect only when Apply is called.
        /// </summary>
        protected override void CreateBindings()
        {
            base.CreateBindings();
            var set = this.CreateBindingSet<ScheduleReportView, ScheduledViewModel>();
            // A tap anywhere in the star area, not just on the image, runs ToggleFavoriteCommand.
            set.Bind(StarAreaLayout).For("Click").To(vm => vm.ToggleFavoriteCommand);
            set.Bind(StarImageView).For(i => i.Source).To(vm => vm.IsFavorite).WithConversion(new FavoriteStarConverter(), null);
            set.Bind(ReportTimeView).For(v => v.Text).To(vm => vm.Time);
            // The same IsFavorite flag that picks the star image also picks the background
            // resource, so both change together.
            set.Bind(ReportItem).For(i => i.BackgroundResource).To(vm => vm.IsFavorite).WithConversion(new EventFavoriteBackgroundConverter(), null);
            set.Apply();
        }

        #endregion

        /// <summary>
        /// Reads and writes go straight to the base class's TitleView.
        /// </summary>
        public string Title
        {
            get
            {
                return TitleView.Text;
            }
            set
            {
                TitleView.Text = value;
            }
        }

        #region Widgets

        /// <summary>
        /// Each widget property finds its view once and caches it, so it must not be read before
        /// the layout is inflated.
        /// </summary>
        private VerticalTextView ReportTimeView
        {
            get
            {
                return _verticalTextView ?? (_verticalTextView = FindViewById<VerticalTextView>(Resource.Id.reportTimeView));
            }
        }

        private ReportItemSpeakerListView SpeakerListView
        {
            get
            {
                return _speakerListView ?? (_speakerListView = FindViewById<ReportItemSpeakerListView>(Resource.Id.speakerList));
            }
        }

        /// <summary>
        /// UseCache is set only on the first lookup, alongside the cached reference.
        /// </summary>
        private CustomImageView StarImageView
        {
            get
            {
                if (_starImageView == null)
                {
                    _starImageView = FindViewById<CustomImageView>(Resource.Id.eventFavoriteImageView);
                    _starImageView.UseCache = true;
                }
                return _starImageView;
            }
        }

        private RelativeLayout StarAreaLayout
        {
            get
            {
                return _starAreaLayout ?? (_starAreaLayout = FindViewById<RelativeLayout>(Resource.Id.eventFavoriteImageViewArea));
            }
        }
        
        private CustomBackgroundView ReportItem
        {
            get
            {
                return _reportItem ?? (_reportItem = FindViewById<CustomBackgroundView>(Resource.Id.reportItem));
            }
        }

        #endregion
        
        #region Disposing & error handling

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                CleanUp();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Disposes and forgets only the child widgets that a property has already looked up;
        /// fields still null are skipped.
        /// </summary>
        private void CleanUp()
        {
            if (_reportItem != null)
            {
                _reportItem.Dispose();
                _reportItem = null;
            }
            if (_starImageView != null)
            {
                _starImageView.Dispose();
                _starImageView = null;
            }
            if (_speakerListView != null)
            {
                _speakerListView.Dispose();
                _speakerListView = null;
            }
            if (_verticalTextView != null)
            {
                _verticalTextView.Dispose();
                _verticalTextView = null;
            }
        }

        #endregion

        #region Rendering & updating

        /// <summary>
        /// Runs on ScheduleViewNew's background task, so it touches no widget state itself; it only
        /// delegates to the speaker list's Render. Image, Title, Time and Background are left null.
        /// </summary>
        public override IRender Render(MvxViewModel model)
        {
            var result = new ScheduleReportViewRender();
            result.ChildRender = SpeakerListView.Render(model);
            return result;
        }

        /// <summary>
        /// Expects the object produced by Render; the result is cast with as, so a different
        /// IRender becomes null here.
        /// </summary>
        public override void Update(IRender render)
        {
            var result = render as ScheduleReportViewRender;
            
            if (result.Background != null)
            {
            }
            // Clearing Layouted and calling Layout with the current bounds forces a fresh layout
            // pass in place.
            Layouted = false;
            Layout(Left, Top, Right, Bottom);
            
            // The speaker list is updated and laid out only the first time after a model change.
            // For example, two renders for the same model update the speakers once.
            if (!speakersRendered)
            {
                SpeakerListView.Update(result.ChildRender);
                SpeakerListView.Layout(SpeakerListView.Left, SpeakerListView.Top, SpeakerListView.Right, SpeakerListView.Bottom);
                speakersRendered = true;
            }

            Invalidate();
        }

        protected override void OnLayout(bool changed, int l, int t, int r, int b)
        {
            base.OnLayout(changed, l, t, r, b);
        }

        /// <summary>
        /// Called when the view is bound to a node, before any rendering. The colour is written and
        /// the image invalidated only when it differs from the current FrontColor.
        /// NativeColorObject must hold an Android Color for the cast to succeed.
        /// </summary>
        public override void Prerender(Domain.Node node)
        {
            base.Prerender(node);
            StarImageView.Invalidate();
            var vm = node.Model;
            if (ImageView.FrontColor != (global::Android.Graphics.Color)vm.NativeColorObject)
            {
                ImageView.FrontColor = (global::Android.Graphics.Color)vm.NativeColorObject;
                ImageView.Invalidate();
            }
            // This is a reference comparison. Binding a different model hands it to the speaker
            // list and re-arms the once-only speaker update in Update.
            if (SpeakerListView.SourceViewModel != vm)
            {
                SpeakerListView.SourceViewModel = vm;
                speakersRendered = false;
            }
            ReportTimeView.Invalidate();
        }

        /// <summary>
        /// Carries data from the background Render call to the UI-thread Update call.
        /// </summary>
        private sealed class ScheduleReportViewRender : IRender
        {
            public IResource Image { get; set; }

            public string Title { get; set; }

            public string Time { get; set; }

            public BitmapDrawable Background { get; set; }

            public IRender ChildRender { get; set; }
        }
        #endregion
    }
}
