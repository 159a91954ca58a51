/*
 * Pins tagged descendants to the top of a scroll view while content scrolls past them. Any
 * descendant whose tag string contains "sticky" is collected by findStickyViews on each AddView
 * and again on each layout. On each scroll, doTheStickyThing picks the view that should stick, and
 * DispatchDraw paints that view a second time at the top of the visible area. Touches that land on
 * the painted copy are shifted to reach the real view, then shifted back for scrolling. The tag
 * suffix "-hastransparancy" hides the real view while it sticks, and "-nonconstant" repaints it
 * every 16 ms.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Util;
using Android.Views;
using Android.Views.Animations;
using Android.Widget;

namespace Events.Android.Controls
{
    public class StickyScrollView : ScrollView
    {
        public static string STICKY_TAG = "sticky";
        public static string FLAG_NONCONSTANT = "-nonconstant";
        public static string FLAG_HASTRANSPARANCY = "-hastransparancy";
        private static int DEFAULT_SHADOW_HEIGHT = 10;

        private List<View> stickyViews;
        private View currentlyStickingView;
        /// <summary>
        /// Vertical shift of the sticking view. It is zero or negative, and it goes negative as the
        /// next sticky view pushes it up.
        /// </summary>
        private float stickyViewTopOffset;
        private int stickyViewLeftOffset;
        private bool redirectTouchesToStickyView;
        private bool clippingToPadding;
        private bool clipToPaddingHasBeenSet;
        private int mShadowHeight;
        private Java.Lang.Runnable invalidateRunnable;

        public StickyScrollView(Context context) : this(context, null) {}

        public StickyScrollView(Context context, IAttributeSet attrs) : this(context, attrs, 0) {}

        public StickyScrollView(Context context, IAttributeSet attrs, int defStyle) : base (context, attrs, defStyle)
        {
            // While a -nonconstant view sticks, this reposts itself every 16 ms to repaint around
            // that view, so changes inside it show in the copy. stopStickingCurrentlyStickingView
            // removes it.
            invalidateRunnable = new Java.Lang.Runnable(() =>
                {
                    if (currentlyStickingView != null)
                    {
                        var l = getLeftForViewRelativeOnlyChild(currentlyStickingView);
                        var t = getBottomForViewRelativeOnlyChild(currentlyStickingView);
                        var r = getRightForViewRelativeOnlyChild(currentlyStickingView);
                        var b = (int)(ScrollY + (currentlyStickingView.Height + stickyViewTopOffset));
                        Invalidate(l, t, r, b);
                    }

                    this.PostDelayed(invalidateRunnable, 16);
                });

            setup();
        }

        public void setShadowHeight(int height)
        {
            mShadowHeight = height;
        }

        public void setup()
        {
            stickyViews = new List<View>();
        }

        /// <summary>
        /// These four helpers add up positions along the parent chain until they reach the scroll
        /// view's only child, giving edges in that child's coordinates. The view must lie inside
        /// that child.
        /// </summary>
        int getLeftForViewRelativeOnlyChild(View v)
        {
            var left = v.Left;
            while (v.Parent != GetChildAt(0))
            {
                v = (View)v.Parent;
                left += v.Left;
            }
            return left;
        }

        int getTopForViewRelativeOnlyChild(View v)
        {
            var top = v.Top;
            while (v.Parent != GetChildAt(0))
            {
                v = (View)v.Parent;
                top += v.Top;
            }
            return top;
        }

        int getRightForViewRelativeOnlyChild(View v)
        {
            var right = v.Right;
            while (v.Parent != GetChildAt(0))
            {
                v = (View)v.Parent;
                right += v.Left;
            }
            return right;
        }

        int getBottomForViewRelativeOnlyChild(View v)
        {
            var bottom = v.Bottom;
            while (v.Parent != GetChildAt(0))
            {
                v = (View)v.Parent;
                bottom += v.Top;
            }
            return bottom;
        }

        /// <summary>
        /// Every layout rebuilds the sticky list and picks the sticking view again. Clipping to
        /// padding defaults to true unless SetClipToPadding was called.
        /// </summary>
        protected override void OnLayout(bool changed, int l, int t, int r, int b)
        {
            base.OnLayout(changed, l, t, r, b);

            if (!clipToPaddingHasBeenSet)
                clippingToPadding = true;
            notifyHierarchyChanged();
        }

        public override void SetClipToPadding(bool clipToPadding)
        {
            base.SetClipToPadding(clipToPadding);
            clippingToPadding = clipToPadding;
            clipToPaddingHasBeenSet = true;
        }

        public override void AddView(View child)
        {
            base.AddView(child);
            findStickyViews(child);
        }

        public override void AddView(View child, int index)
        {
            base.AddView(child, index);
            findStickyViews(child);
        }

        public override void AddView(View child, int index, ViewGroup.LayoutParams @params)
        {
            base.AddView(child, index, @params);
            findStickyViews(child);
        }

        public override void AddView(View child, int width, int height)
        {
            base.AddView(child, width, height);
            findStickyViews(child);
        }

        public override void AddView(View child, ViewGroup.LayoutParams @params)
        {
            base.AddView(child, @params);
            findStickyViews(child);
        }

        protected override void DispatchDraw(Canvas canvas)
        {
            base.DispatchDraw(canvas);
            if (currentlyStickingView != null)
            {
                canvas.Save();
                // Translating by ScrollY puts the copy at the top of the viewport, plus the
                // push-up offset, plus the top padding when clipping to it. The two clips
                // intersect, so drawing is limited to the view's own height.
                canvas.Translate(PaddingLeft + stickyViewLeftOffset, ScrollY + stickyViewTopOffset + (clippingToPadding ? PaddingTop : 0));
                canvas.ClipRect(0, clippingToPadding ? -stickyViewTopOffset : 0, Width - stickyViewLeftOffset, currentlyStickingView.Height + mShadowHeight + 1);
                canvas.ClipRect(0, clippingToPadding ? -stickyViewTopOffset : 0, Width, currentlyStickingView.Height);

                // A transparent view is hidden in place while it sticks, so it is shown only for
                // this draw.
                if (getStringTagForView(currentlyStickingView).Contains(FLAG_HASTRANSPARANCY))
                {
                    showView(currentlyStickingView);
                    currentlyStickingView.Draw(canvas);
                    hideView(currentlyStickingView);
                }
                else
                    currentlyStickingView.Draw(canvas);
                canvas.Restore();
            }
        }

        public override bool DispatchTouchEvent(MotionEvent ev)
        {
            if (ev.Action == MotionEventActions.Down)
                redirectTouchesToStickyView = true;

            // A gesture is redirected only if its Down lands on the copy, within its visible
            // height and between its left and right edges. Once false, it stays false until the
            // next Down.
            if (redirectTouchesToStickyView)
            {
                redirectTouchesToStickyView = currentlyStickingView != null;
                if (redirectTouchesToStickyView)
                    redirectTouchesToStickyView = ev.GetY() <= currentlyStickingView.Height + stickyViewTopOffset &&
                        ev.GetX() >= getLeftForViewRelativeOnlyChild(currentlyStickingView) && ev.GetX() <= getRightForViewRelativeOnlyChild(currentlyStickingView);
            }
            else if (currentlyStickingView == null)
                redirectTouchesToStickyView = false;
            if (redirectTouchesToStickyView)
                ev.OffsetLocation(0, -1 * ((ScrollY + stickyViewTopOffset) - getTopForViewRelativeOnlyChild(currentlyStickingView)));
            return base.DispatchTouchEvent(ev);
        }

        bool hasNotDoneActionDown = true;
        public override bool OnTouchEvent(MotionEvent ev)
        {
            if (redirectTouchesToStickyView)
                ev.OffsetLocation(0, (ScrollY + stickyViewTopOffset) - getTopForViewRelativeOnlyChild(currentlyStickingView));

            if (ev.Action == MotionEventActions.Down)
                hasNotDoneActionDown = false;

            // If the Down went to a child such as the sticking view, a copy of the event is recast
            // as Down and fed first so scrolling can start. The flag resets on Up or Cancel.
            if (hasNotDoneActionDown)
            {
                MotionEvent down = MotionEvent.Obtain(ev);
                down.Action = MotionEventActions.Down;
                base.OnTouchEvent(down);
                hasNotDoneActionDown = false;
            }

            if (ev.Action == MotionEventActions.Up || ev.Action == MotionEventActions.Cancel)
                hasNotDoneActionDown = true;

            return base.OnTouchEvent(ev);
        }                                              

        protected override void OnScrollChanged(int l, int t, int oldl, int oldt)
        {
            base.OnScrollChanged(l, t, oldl, oldt);
            doTheStickyThing();
        }



        private void doTheStickyThing()
        {
            View viewThatShouldStick = null;
            View approachingView = null;
            // Of the sticky views at or above the visible top, the lowest one sticks. Of those
            // below, the nearest one is approaching.
            foreach (View v in stickyViews)
            {
                int viewTop = getTopForViewRelativeOnlyChild(v) - ScrollY + (clippingToPadding ? 0 : PaddingTop);
                if (viewTop <= 0)
                {
                    if (viewThatShouldStick == null || viewTop > (getTopForViewRelativeOnlyChild(viewThatShouldStick) - ScrollY + (clippingToPadding ? 0 : PaddingTop)))
                        viewThatShouldStick = v;
                }
                else
                {
                    if (approachingView == null || viewTop < (getTopForViewRelativeOnlyChild(approachingView) - ScrollY + (clippingToPadding ? 0 : PaddingTop)))
                        approachingView = v;
                }
            }


            if (viewThatShouldStick != null)
            {
                // Example: a sticking height of 50 and an approaching top at 30 give min(0, 30 -
                // 50) = -20, so the copy is drawn 20 px above the top. A gap of 50 px or more
                // gives 0.
                stickyViewTopOffset = approachingView == null ? 0 : Math.Min(0, getTopForViewRelativeOnlyChild(approachingView) - ScrollY + (clippingToPadding ? 0 : PaddingTop) - viewThatShouldStick.Height);

                if (viewThatShouldStick != currentlyStickingView)
                {
                    if (currentlyStickingView != null)
                    {
                        stopStickingCurrentlyStickingView();
                    }
                    stickyViewLeftOffset = getLeftForViewRelativeOnlyChild(viewThatShouldStick);
                    startStickingView(viewThatShouldStick);
                }
            }
            else if (currentlyStickingView != null)
            {
                stopStickingCurrentlyStickingView();
            }
        }

        private void startStickingView(View viewThatShouldStick)
        {
            currentlyStickingView = viewThatShouldStick;
            if (getStringTagForView(currentlyStickingView).Contains(FLAG_HASTRANSPARANCY))
            {
                hideView(currentlyStickingView);
            }
            if (Java.Lang.String.ValueOf(currentlyStickingView.Tag).Contains(FLAG_NONCONSTANT))
            {
                Post(invalidateRunnable);
            }
        }

        private void stopStickingCurrentlyStickingView()
        {
            if (getStringTagForView(currentlyStickingView).Contains(FLAG_HASTRANSPARANCY))
            {
                showView(currentlyStickingView);
            }
            currentlyStickingView = null;
            RemoveCallbacks(invalidateRunnable);
        }

        public void notifyStickyAttributeChanged()
        {
            notifyHierarchyChanged();
        }

        /// <summary>
        /// Drops the current sticking view, rescans from the only child and picks again, so tag
        /// changes take effect.
        /// </summary>
        private void notifyHierarchyChanged()
        {
            if (currentlyStickingView != null)
            {
                stopStickingCurrentlyStickingView();
            }
            stickyViews.Clear();
            findStickyViews(GetChildAt(0));
            doTheStickyThing();
            Invalidate();
        }

        /// <summary>
        /// Depth-first search. A view whose tag contains "sticky" is collected and its children are
        /// not searched; other groups are searched further.
        /// </summary>
        private void findStickyViews(View v)
        {
            if (v is ViewGroup)
            {
                ViewGroup vg = v as ViewGroup;
                for (int i = 0; i < vg.ChildCount; i++)
                {
                    string tag = getStringTagForView(vg.GetChildAt(i));
                    if (tag != null && tag.Contains(STICKY_TAG))
                    {
                        stickyViews.Add(vg.GetChildAt(i));
                    }
                    else if (vg.GetChildAt(i) is ViewGroup)
                    {
                        findStickyViews(vg.GetChildAt(i));
                    }
                }
            }
            else
            {
                var tag = Java.Lang.String.ValueOf(v.Tag);
                if (tag != null && tag.Contains(STICKY_TAG))
                {
                    stickyViews.Add(v);
                }
            }
        }

        private string getStringTagForView(View v)
        {
            Java.Lang.Object tagObject = v.Tag;
            return Java.Lang.String.ValueOf(tagObject);
        }

        /// <summary>
        /// From SDK level 11 Alpha is set directly. Below that, a zero-length AlphaAnimation with
        /// FillAfter holds the target opacity.
        /// </summary>
        private void hideView(View v)
        {
            if ((int)Build.VERSION.SdkInt >= 11)
            {
                v.Alpha = 0;
            }
            else
            {
                AlphaAnimation anim = new AlphaAnimation(1, 0);
                anim.Duration = 0;
                anim.FillAfter = true;
                v.StartAnimation(anim);
            }
        }

        private void showView(View v)
        {
            if ((int)Build.VERSION.SdkInt >= 11)
            {
                v.Alpha = 1;
            }
            else
            {
                AlphaAnimation anim = new AlphaAnimation(0, 1);
                anim.Duration = 0;
                anim.FillAfter = true;
                v.StartAnimation(anim);
            }
        }
    }
}
