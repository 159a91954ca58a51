/*
 * Draws one track entry of the timetable: a coloured background image, a bound time label and a
 * strip of speakers. Prerender attaches the node's view model and colour. Render builds a render
 * object for the speaker strip, and Update consumes such an object to lay out the view and draw
 * the speakers. Child views are looked up lazily and cached. A flag keeps the speaker strip from
 * being redrawn until the view model changes.
 */
using System;
using Android.Content;
using Android.Graphics.Drawables;
using Android.Util;
using Cirrious.MvvmCross.ViewModels;
using Cirrious.CrossCore.Core;
using Android.Runtime;
using Events.Android.Controls;
using Events.Android.Controls.Reports;
using Cirrious.MvvmCross.Binding.BindingContext;

namespace Events.Android.Views
{
    public sealed class TrackEventView : ScheduledEventView
    {
        private TypefacedTextView _textView;
        private ReportItemSpeakerListView _speakerListView;
        
        /// <summary>
        /// Carries render data from Render to Update, which casts back to this type.
        /// </summary>
        private sealed class TrackReportViewRender : IRender 
        {
            public string Title { get; set; }

            public string Time { get; set; }

            public BitmapDrawable Background { get; set; }

            public IRender ChildRender { get; set; }
        }

        #region ctor
        public TrackEventView (IntPtr javaReference, JniHandleOwnership transfer)
            : base (javaReference, transfer)
        {
            
        }

        public TrackEventView(Context context)
            : base(context)
        {
            
        }

        public TrackEventView(Context context, IAttributeSet attrs)
            : base (context, attrs)
        {
            
        }  

        public TrackEventView(Context context, IAttributeSet attrs, int defStyle)
            : base (context, attrs, defStyle)
        {
            
        }     
        #endregion

        #region Views
        /// <summary>
        /// Found once by id and cached in _textView for later accesses.
        /// </summary>
        TypefacedTextView ReportTimeView
        {
            get
            {
                if (_textView == null)
                {
                    _textView = FindViewById<TypefacedTextView>(Resource.Id.ReportTime);
                }

                return _textView;
            }
        }

        public string Title
        {
            get { return TitleView.Text; }
            set { TitleView.Text = value; }
        }

        /// <summary>
        /// On first access the strip is found and given its full and short speaker item layouts
        /// before anything renders it.
        /// </summary>
        ReportItemSpeakerListView SpeakerListView
        {
            get
            {
                if (_speakerListView == null)
                {
                    _speakerListView = FindViewById<ReportItemSpeakerListView>(Resource.Id.SpeakersStrip);
                    _speakerListView.FullTemplateId = Resource.Layout.item_speaker;
                    _speakerListView.ShortTemplateId = Resource.Layout.item_speaker_short;
                }

                return _speakerListView;
            }
        }
        #endregion

        #region Rendering      

        public override IRender Render(MvxViewModel model)
        {
            var render = new TrackReportViewRender();
            // The speaker strip renders from the same model, and the returned object feeds
            // SpeakerListView.Update later in Update.
            render.ChildRender = SpeakerListView.Render(model);
            return render;
        }

        public override void Prerender(Domain.Node node)
        {          
            base.Prerender(node);

            ScheduledViewModel vm = node.Model;
            // The colour is reapplied and the image redrawn only when it differs, which avoids
            // needless invalidation on each prerender.
            if (this.ImageView.FrontColor != (global::Android.Graphics.Color)vm.NativeColorObject)
			{
                this.ImageView.FrontColor = (global::Android.Graphics.Color)vm.NativeColorObject;
                this.ImageView.Invalidate();
            }

            // A new view model resets SpeakersRendered so the next Update redraws the speakers for
            // it.
            if (SpeakerListView.SourceViewModel != vm)
            {
                SpeakerListView.SourceViewModel = vm;
                SpeakersRendered = false;
            }
             
            Invalidate();
        }
        /// <summary>
        /// Set once the speaker strip has been updated for the current view model, and cleared by
        /// Prerender when the model changes.
        /// </summary>
        bool SpeakersRendered = false;
        #endregion

        #region Bindings
        protected override void CreateBindings()
        {
            base.CreateBindings();

			var set = this.CreateBindingSet<TrackEventView, ScheduledViewModel>();
            
            set.Bind(ReportTimeView).For(tv => tv.Text).To(vm => vm.Time);       

            set.Apply();           
        }
        #endregion

        #region Updating
        public override void Update(IRender render)
        {
			// A render of any other type makes reportRender null, and the Background access then
			// throws NullReferenceException.
			var reportRender = render as TrackReportViewRender;
           
			if (reportRender.Background != null)
			{
                this.ImageView.TransitionTo(reportRender.Background);
            }

            Layouted = false;

            Layout(Left, Top, Right, Bottom);

            // Speakers are updated and laid out at most once per view model, because only
            // Prerender clears the flag.
            if (!SpeakersRendered)
            {
                this.SpeakerListView.Update(reportRender.ChildRender);
                this.SpeakerListView.Layout(this.SpeakerListView.Left, this.SpeakerListView.Top,
                                          this.SpeakerListView.Right, this.SpeakerListView.Bottom);
                SpeakersRendered = true;
            }

            Invalidate();
        }
        #endregion

        #region Dispose
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Only the speaker strip is disposed here. Nulling the field makes a later
                // SpeakerListView access look it up again.
                if (_speakerListView != null)
                {
                    _speakerListView.Dispose();
                    _speakerListView = null;
                }
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
