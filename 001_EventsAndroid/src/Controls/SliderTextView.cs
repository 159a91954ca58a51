/*
 * Shows an event description in a scroll view as a sliding panel. At first only its opening lines
 * show at the bottom of the area. Dragging, or tapping the continue label, slides the full text up
 * while a dark backdrop fades in. OnLayout runs the setup once, and for text longer than eight
 * lines it wires the scroll view's touch, scroll and scroll-stop events. OnTouch tracks drag
 * direction and, on release, prepares a snap that ScrollContent_ScrollStopped starts once the
 * fling ends. Meanwhile ScrollContent_Scrolled fades the backdrop and gradient and clamps the
 * scroll.
 */
using System;

using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Views.Animations;
using Android.Widget;

using Cirrious.CrossCore;

using Events.Android.Views;
using Events.Flurry;

namespace Events.Android.Controls
{
    [Register("events.android.controls.SliderTextView")]
    public class SliderTextView : RelativeLayout, View.IOnTouchListener
    { 
        private TypefacedTextView _description;
        private ScrollViewWithScrolledEvent _scrollContent;
        private View _gradient;
        private TypefacedTextView _continueTextView;

        /// <summary>
        /// Duration in ms of a slide across the full scroll height; GetAnimationDuration scales
        /// shorter slides from it.
        /// </summary>
        private const long fullAnimationDuration = 300L;
        /// <summary>
        /// Descriptions with more lines than this are collapsed behind the continue label; shorter
        /// ones show whole, with scrolling off.
        /// </summary>
        private const int minVisibleLines = 8;
        /// <summary>
        /// Alpha, out of 255, of the black backdrop when the panel is fully slid up.
        /// </summary>
        private const int maxBackgroundAlpha = 150;
        private const int topMargin = 45;
        private const int maxLines = 8;
        private const byte zero = 0;
        
        /// <summary>
        /// -1 means not yet computed. SetMaxScrollToPosition recomputes only while this is zero or
        /// less, so once positive it stays fixed.
        /// </summary>
        private float maxScrollToPosition = -1;

        /// <summary>
        /// previousY and isToUp track drag direction between Move events. isScrolledToUp and
        /// isScrolledToDown tell ScrollContent_Scrolled which way to clamp.
        /// </summary>
        private float previousY;
        private bool isToUp;
        private bool isScrolledToUp;
        private bool isScrolledToDown;
        private bool isContentSet;
        /// <summary>
        /// Snap prepared on finger release; it is started and then cleared when the scroll stops.
        /// </summary>
        private SlideAnimation animation;



        public SliderTextView(Context context, IAttributeSet attrs, int defStyle)
            : base(context, attrs, defStyle)
        {
        }

        public SliderTextView(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
        }

        public SliderTextView(Context context)
            : base(context)
        {
        }

        /// <summary>
        /// Each child property finds its view by id on first use and caches it, so these work only
        /// after the children are inflated.
        /// </summary>
        public TypefacedTextView Description
        {
            get
            {
                if (_description == null)
                {
                    _description = FindViewById<TypefacedTextView>(Resource.Id.type_event_description_text_view);
                }
                return _description;
            }
            set { _description = value; }
        }

        public ScrollViewWithScrolledEvent ScrollContent
        {
            get
            {
                if (_scrollContent == null)
                {
                    _scrollContent = FindViewById<ScrollViewWithScrolledEvent>(Resource.Id.scroll_content);
                }
                return _scrollContent;
            }
            set { _scrollContent = value; }
        }

        public View Gradient
        {
            get
            {
                if (_gradient == null)
                {
                    _gradient = FindViewById<View>(Resource.Id.gradient);
                }
                return _gradient;
            }
            set { _gradient = value; }
        }

        public TypefacedTextView ContinueTextView
        {
            get
            {
                if (_continueTextView == null)
                {
                    _continueTextView = FindViewById<TypefacedTextView>(Resource.Id.continue_reading_text);
                    _continueTextView.Text = Strings.Continue_reading_text;
                }
                return _continueTextView;
            }
            set { _continueTextView = value; }
        }

        protected override void OnLayout(bool changed, int l, int t, int r, int b)
        {
            // Runs once. By the first layout the children have sizes and the description knows its
            // line count, which every measurement below needs.
            if (!isContentSet)
            {
                SetMaxScrollToPosition();

                if (Description.LineCount > minVisibleLines)
                {
                    EnableContinueReadingOption();
                }
                else
                {
                    ContinueTextView.Visibility = ViewStates.Gone;
                    ScrollContent.EnableScrolling = false;
                }

                // Posted so the top padding is applied after this layout pass, not during it. The
                // padding pushes the text down so only its first lines show.
                Description.Post(() => 
                    {
                        Description.SetPadding(Description.PaddingLeft, GetTopDescriptionPadding(), Description.PaddingRight, Description.PaddingBottom); 
                    });

                isContentSet = true;
            }

            base.OnLayout(changed, l, t, r, b);
        }
        
        protected override void OnDetachedFromWindow()
        {
            base.OnDetachedFromWindow();
        }

        void UnsubscribeFromEvents()
        {
            ScrollContent.SetOnTouchListener(null);
            ScrollContent.Scrolled -= ScrollContent_Scrolled;
            ScrollContent.ScrollStopped -= ScrollContent_ScrollStopped;
            ContinueTextView.Click -= ContinueTextView_Click;
        }

        void EnableContinueReadingOption()
        {
            Description.Post(() =>
                {
                    Description.SetMaxLines(maxLines);
                });

            ScrollContent.SetOnTouchListener(this);
            ScrollContent.Scrolled += ScrollContent_Scrolled;
            ScrollContent.ScrollStopped += ScrollContent_ScrollStopped;

            ContinueTextView.Click += ContinueTextView_Click;
        }

        /// <summary>
        /// A tap expands the text to any length, hides the label and slides the content up to
        /// maxScrollToPosition. isScrolledToUp then makes ScrollContent_Scrolled hold it there.
        /// </summary>
        void ContinueTextView_Click(object sender, EventArgs e)
        {
            Description.SetMaxLines(int.MaxValue);
            ContinueTextView.Visibility = ViewStates.Gone;
            SetMaxScrollToPosition();
            isScrolledToUp = true;
            // Posted so the expanded text is laid out before the slide starts.
            ScrollContent.Post(() =>
                {
                    SetMaxScrollToPosition();
                    var rotateAnim = new SlideAnimation(ScrollContent, maxScrollToPosition, ScrollContent.ScrollY, SlideAnimation.AxisType.Y);
                    rotateAnim.Duration = fullAnimationDuration;
                    rotateAnim.AnimationEnd += delegate(object animSender, Animation.AnimationEndEventArgs animEvArgs)
                    {
                        Gradient.Alpha = 0;
                        SetBackgroundColor(new Color(zero, zero, zero, maxBackgroundAlpha));
                    };
                    
                    ScrollContent.StartAnimation(rotateAnim);

                    Mvx.Resolve<IAnalyticsService>().TrackAndroidGalleryTextRead(string.Empty);
                });
        }

        /// <summary>
        /// Runs on every scroll change and ties the visuals to how far the content has moved
        /// relative to maxScrollToPosition.
        /// </summary>
        void ScrollContent_Scrolled(object sender, ScrollChangedEventArgs e)
        {
            var instance = sender as ScrollViewWithScrolledEvent;
            var verticalOriginPosition = e.CurrentOrigin.Vertical;

            SetMaxScrollToPosition();

            // Backdrop alpha grows with the scroll. With a limit of 80 and a scroll of 40, alpha
            // is 40 / 80 * 150 = 75; it is capped at 150.
            SetBackgroundColor(new Color(zero, zero, zero, (byte)Math.Min(verticalOriginPosition / maxScrollToPosition * maxBackgroundAlpha, maxBackgroundAlpha)));

            if (maxScrollToPosition > 0)
            {
                // The gradient fades the opposite way: the same scroll gives 1 - 0.5 = 0.5,
                // floored at 0. This is skipped while the limit is not positive.
                Gradient.Alpha = (float)Math.Max(1 - verticalOriginPosition / maxScrollToPosition, 0);
            }

            // After an upward snap or a tap, the content may not pass the limit. After a downward
            // release at or past the limit, it may not go back below it. In both cases it is
            // pinned to maxScrollToPosition.
            if (isScrolledToUp && verticalOriginPosition > maxScrollToPosition)
            {
                instance.ScrollTo(instance.ScrollX, (int) maxScrollToPosition);
            }

            if (isScrolledToDown && verticalOriginPosition < maxScrollToPosition)
            { 
                instance.ScrollTo(instance.ScrollX, (int) maxScrollToPosition);
            }
        }

        /// <summary>
        /// Starts the snap prepared in OnTouch only after scrolling stops. Its duration follows the
        /// distance left, up to the limit or down to zero. Clearing the field stops it from
        /// restarting on the next stop.
        /// </summary>
        void ScrollContent_ScrollStopped(object sender, EventArgs e)
        {
            if (animation != null)
            {
                animation.StartOffset = ScrollContent.ScrollY;
                
                if (isScrolledToUp)
                {
                    animation.Duration = GetAnimationDuration(maxScrollToPosition - ScrollContent.ScrollY);
                }
                else
                {
                    animation.Duration = GetAnimationDuration(ScrollContent.ScrollY);
                }
                ScrollContent.StartAnimation(animation);
                animation = null;
            }
        }

        /// <summary>
        /// Example: a 600 px scroll view, 30 px lines, 12 lines and a 40 px label give 600 - 30 * 8
        /// - 40 = 320. With 5 lines the result is 600 - 150 = 450.
        /// </summary>
        int GetTopDescriptionPadding()
        {
            if (Description.LineCount > minVisibleLines)
            {
                return (ScrollContent.Height - Description.LineHeight*minVisibleLines - ContinueTextView.Height);
            }

            return (ScrollContent.Height - Description.LineHeight*Description.LineCount);
        }

        /// <summary>
        /// Continuing that example: the visible height is 600 - 320 = 280, the overflow is 360 -
        /// 280 = 80, and the margin bound is 600 - 45 - 280 = 275. The limit is therefore min(80,
        /// 275) = 80 px.
        /// </summary>
        void SetMaxScrollToPosition()
        {
            if (maxScrollToPosition <= 0)
            {
                var minVisibleContentHeight = ScrollContent.Height - GetTopDescriptionPadding();
                var maxScroll = Description.LineCount*Description.LineHeight - minVisibleContentHeight;
                var maxScrollMargin = ScrollContent.Height - topMargin - minVisibleContentHeight;
                maxScrollToPosition = (float) Math.Min(maxScroll, maxScrollMargin);
            }
        }

        /// <summary>
        /// Example: 150 px of a 600 px view gives 300 * 150 / 600 = 75 ms. A distance of zero or
        /// less gives 0.
        /// </summary>
        long GetAnimationDuration(float distance)
        {
            if (distance > 0)
            {
                // scroll with scaled speed. distance : full animation time = duration : full duration
                return (long) (fullAnimationDuration*distance/ScrollContent.Height);
            }
            return 0L;
        }
        
        public bool OnTouch(View v, MotionEvent e)
        {
            switch(e.Action)
            {
                case MotionEventActions.Move:
                    isScrolledToUp = false;
                    isScrolledToDown = false;
                    
                    // RawY shrinks as the finger moves up, so a larger previous value means an
                    // upward drag.
                    isToUp = previousY > e.RawY;
                    previousY = e.RawY;

                    // Dragging the content at all while it is collapsed expands it, the same as a
                    // tap.
                    if (ScrollContent.ScrollY > 0 && ContinueTextView.Visibility != ViewStates.Gone)
                    {
                        Description.SetMaxLines(int.MaxValue);
                        ContinueTextView.Visibility = ViewStates.Gone;
                    }
                    SetMaxScrollToPosition();
                    break;
                
                case MotionEventActions.Up:
                   previousY = zero;

                    if (ContinueTextView.Visibility != ViewStates.Gone)
                    {
                        return base.OnTouchEvent(e);
                    }

                    if (isToUp)
                    {
                        // An upward release snaps up if the scroll is less than one line past the
                        // limit, or below it. The snap waits in animation until the scroll stops.
                        if (ScrollContent.ScrollY - maxScrollToPosition < Description.LineHeight)
                        {
                            var onTouchResult = base.OnTouchEvent(e);

                            isScrolledToUp = true;
                            animation = new SlideAnimation(ScrollContent, maxScrollToPosition, -ScrollContent.ScrollY, SlideAnimation.AxisType.Y);
                            animation.AnimationEnd += delegate(object sender, Animation.AnimationEndEventArgs animEvArgs)
                            {
                                SetBackgroundColor(new Color(zero, zero, zero, maxBackgroundAlpha));
                                Gradient.Alpha = 0;
                            };

                            return onTouchResult;
                        }
                    }
                    else
                    {
                        // A downward release short of the limit collapses the panel. At the end it
                        // restores the eight-line cap, the label, a clear backdrop and a full
                        // gradient. At or past the limit, isScrolledToDown pins the scroll at the
                        // limit instead.
                        if (ScrollContent.ScrollY < maxScrollToPosition)
                        {
                            var onTouchResult = base.OnTouchEvent(e);
                            animation = new SlideAnimation(ScrollContent, zero, ScrollContent.ScrollY, SlideAnimation.AxisType.Y);
                            animation.AnimationEnd += delegate(object sender, Animation.AnimationEndEventArgs animEvArgs)
                            {
                                Description.SetMaxLines(maxLines);
                                ContinueTextView.Visibility = ViewStates.Visible;
                                SetBackgroundColor(new Color(zero, zero, zero, zero));
                                Gradient.Alpha = 1;
                            };

                            return onTouchResult;
                        }
                        else
                        {
                            isScrolledToDown = true;
                        }
                    }
                    break;
            }
            return base.OnTouchEvent(e);   
        }
    }
} 
