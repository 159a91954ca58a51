/*
 * A LinearLayout that shows up to five speakers of an IEventWithSpeakers, each as an inflated
 * short or full template. Setting a new SourceViewModel first moves every child into a static
 * SpeakerViewHolder pool, then lays the view out. With RenderLazy it only sets visibility,
 * orientation, gravity and height from the event's length, and Update later adds the children,
 * reusing pooled views; without it, children are inflated and added at once. FullMode picks the
 * template, the child layout params and the child Tag (1 full, 0 short) that selects the pool
 * stack.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Util;
using Android.Views;
using Android.Widget;
using Cirrious.CrossCore;
using Events.Android.Views;
using Events.ViewModels;

namespace Events.Android.Controls.Reports
{
    public sealed class ReportItemSpeakerListView : LinearLayout, IOffscreenRenderableView
    {
        private IEventWithSpeakers _source;
        /// <summary>
        /// 35 dp in pixels: the side of a square item in short mode and the row height in full
        /// mode.
        /// </summary>
        private int _itemHeight = (int) DimensionCalculator.Instance.PixelsFromDP(35);
        private bool _visible = true;
        /// <summary>
        /// Static, so all instances share one pool and a view dropped by one list can be reused by
        /// another.
        /// </summary>
        private static readonly SpeakerViewHolder _holder = new SpeakerViewHolder();

        public ReportItemSpeakerListView(IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer)
        {
            Init();
        }
        public ReportItemSpeakerListView(Context context) : base(context) { Init(); }
        public ReportItemSpeakerListView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            // Only this constructor reads the attribute (index 0, default true); the other
            // constructors leave RenderLazy false.
            var a = context.Theme.ObtainStyledAttributes(attrs, Resource.Styleable.ReportItemSpeakerListView, 0, 0);
            try
            {
                RenderLazy = a.GetBoolean(0, true);
            }
            finally
            {
                a.Recycle();
            }
            Init();
        }
        public ReportItemSpeakerListView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle) { Init(); }

        private void Init()
        {
            FullTemplateId = Resource.Layout.ReportItemSpeakerFullTemplate;
            ShortTemplateId = Resource.Layout.ReportItemSpeakerShortTemplate;
        }

        public bool FullMode { get; set; }
        public bool RenderLazy { get; set; }
        private bool Visible
        {
            get { return _visible; }
            set
            {
                _visible = value;
                this.Visibility = value == false ? ViewStates.Invisible : ViewStates.Visible;
            }
        }
        public IEventWithSpeakers SourceViewModel
        {
            get { return _source; }
            set
            {
                // Null or the current instance is ignored, so reassigning the same model rebuilds
                // nothing.
                if (value != null && value != _source)
                {
                    _source = value;
                    OnViewModelSet();
                }
            }
        }
        public int ShortTemplateId { get; set; }
        public int FullTemplateId { get; set; }

        private LayoutParams CalculateLayoutParams()
        {
            return (FullMode == false ? new LayoutParams(_itemHeight, _itemHeight) : new LayoutParams(LayoutParams.MatchParent, _itemHeight));
        }

        private void OnViewModelSet()
        {
            FullMode = false;

            DumpViewsToHolderAndRemove();

            if (RenderLazy)
            {
                // Number of item rows that the event's minutes past 15 fill, truncated. E.g. if 75
                // minutes at 2 px per minute met a 70 px item, (60 × 2) / 70 gives 1; 15 minutes
                // or less gives no rows and hides the view.
                var fullMode = (int) ((_source.Minutes - 15)*NewTimeTableView.PixelsPerMinute/_itemHeight);
                Visible = fullMode >= 1;

                if (Visible)
                {
                    // Full mode needs one row per speaker, so three speakers need at least 3 rows;
                    // otherwise FullMode stays false.
                    FullMode = (fullMode >= Speakers.Count);
                }

                Invalidate();

                Orientation = FullMode == false ? global::Android.Widget.Orientation.Horizontal : global::Android.Widget.Orientation.Vertical;
                SetGravity(FullMode == false ? global::Android.Views.GravityFlags.Start : global::Android.Views.GravityFlags.Bottom);

                // LayoutParameters must already exist here. E.g. three speakers in full mode give
                // a height of three items.
                LayoutParameters.Height = FullMode == false ? _itemHeight : _itemHeight * Speakers.Count;
            }
            else
            {
                if (Speakers.Count != 0)
                {
                    Visible = true;

                    // Without lazy rendering, only a single speaker gets the full template;
                    // several sit side by side in short mode.
                    FullMode = (Speakers.Count == 1);

                    Orientation = FullMode == false ? global::Android.Widget.Orientation.Horizontal : global::Android.Widget.Orientation.Vertical;

                    foreach (var speaker in Speakers)
                    {
                        var layoutParams = CalculateLayoutParams();
                        var view = CreateReuseView(speaker.ReverseName, speaker.Company, speaker.Thumbnail, null);
                        // Every child needs an int Tag, because DumpViewsToHolderAndRemove casts
                        // it back to pick the pool stack.
                        view.Tag = (FullMode ? 1 : 0);
                        AddViewInLayout(view, -1, layoutParams); // better performance
                    }
                }
                else
                {
                    // No speakers: Gone frees the space instead of leaving a blank.
                    Visibility = ViewStates.Gone;
                }
            }
        }

        private View CreateReuseView(string speakerName, string speakerCompany, string thumbnail, View reuseView)
        {
            var inflater = LayoutInflater.FromContext(Context);

            if (reuseView == null)
            {
                // Inflated without attaching, so the caller adds it with its own layout params; a
                // pooled view is used as is.
                reuseView = inflater.Inflate(FullMode == false ? ShortTemplateId : FullTemplateId, this, false);
            }

            if (FullMode)
            {
                var textView1 = reuseView.FindViewById<TextView>(Resource.Id.TextViewSpeakerFullName);
                textView1.Text = speakerName;

                var textView2 = reuseView.FindViewById<TextView>(Resource.Id.TextViewSpeakerCompany);
                textView2.Text = speakerCompany;
            }

            var foundView = reuseView.FindViewById<CustomImageView>(Resource.Id.ImageViewSpeaker);
            SetupImage(thumbnail, foundView);

            return reuseView;
        }

        private void SetupImage(string thumbnail, CustomImageView imageView)
        {
            // A null thumbnail uses the empty resource; otherwise the name is resolved through the
            // IResourceResolvingService registered with Mvx.
            var resource = thumbnail == null ? Services.AndroidResourceResolvingService.EmptyResource :
                Mvx.Resolve<Services.IResourceResolvingService>().ResolveName(thumbnail);
            imageView.ImageResource = resource;
        }

        public void DumpViewsToHolderAndRemove()
        {
            // Always takes child 0 until none are left, so every child goes into the stack its Tag
            // names.
            while (this.ChildCount > 0)
            {
                var view = GetChildAt(0);
                var type = (int) view.Tag;
                _holder.AddView(view, type);
                this.RemoveView(view);
            }
        }
        public IRender Render(Cirrious.MvvmCross.ViewModels.MvxViewModel model)
        {
            // The model must implement IEventWithSpeakers, otherwise Speakers is read through null
            // and throws; Orientation is left at its default.
            var viewModel = model as IEventWithSpeakers;
            return new SpeakerListRender { Speakers = viewModel.Speakers };
        }

        private void StartFadeInAnimation()
        {
            var animation = new global::Android.Views.Animations.AlphaAnimation(0, 1);
            animation.Duration = 200;
            animation.FillAfter = true;
            StartAnimation(animation);
        }

        private List<SpeakerShortViewModel> Speakers
        {
            // Caps the list at five speakers and builds a new list on every read.
            get { return _source.Speakers.Take(5).ToList(); }
        }

        /// <summary>
        /// The render argument is not read. Rows and visibility are recomputed from
        /// SourceViewModel, which must be set, while FullMode keeps the value OnViewModelSet chose.
        /// </summary>
        public void Update(IRender render)
        {
            this.Invalidate();

            var fullMode = (int) ((_source.Minutes - 15)*NewTimeTableView.PixelsPerMinute/_itemHeight);
            this.Visible = (fullMode >= 1 && Speakers.Count > 0);

            if (Visible && Speakers.Count > 0)
            {
                foreach (var speaker in Speakers)
                {
                    var layoutParams = CalculateLayoutParams();
                    // Takes a pooled view of the current mode's type, or null, in which case
                    // CreateReuseView inflates one.
                    var view = CreateReuseView(speaker.ReverseName, speaker.Company, speaker.Thumbnail, _holder.GetView(FullMode ? 1 : 0));
                    view.Tag = (FullMode ? 1 : 0);
                    AddView(view, -1, layoutParams);
                }

                // Measures and lays out at the current size right away, so the new children show
                // without waiting for a layout pass.
                Measure(MeasureSpec.MakeMeasureSpec(this.Width, MeasureSpecMode.Exactly), MeasureSpec.MakeMeasureSpec(this.Height, MeasureSpecMode.Exactly));
                Layout(Left, Top, Right, Bottom);

                StartFadeInAnimation();
            }
        }
    }

    /// <summary>
    /// Two stacks of idle views: index 0 holds short templates and index 1 full ones, and any other
    /// type index throws. GetView returns null when its stack is empty.
    /// </summary>
    internal class SpeakerViewHolder
    {
        private Stack<View>[] _stack;

        public SpeakerViewHolder()
        {
            _stack = new[]
            {
                new Stack<View>(),
                new Stack<View>()
            };
        }

        public void AddView(View view, int type)
        {
            _stack[type].Push(view);
        }
        public View GetView(int type)
        {
            View result;
            return _stack[type].TryPop(out result) ? result : null;
        }
    }

    class SpeakerListRender : IRender
    {
        public Orientation Orientation { get; set; }
        public IEnumerable<SpeakerShortViewModel> Speakers { get; set; }
    }
}
