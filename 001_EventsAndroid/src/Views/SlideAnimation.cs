/*
 * Animation that scrolls a view's content between two offsets along X or Y by calling ScrollTo on
 * each frame.
 */
namespace Events.Android.Views
{
    using System;

    using global::Android.Util;
    using global::Android.Views;
    using global::Android.Views.Animations;

    public class SlideAnimation : Animation
    {
        public SlideAnimation(View view, float endOffset, int startOffset, AxisType axis = AxisType.X)
        {
            // The start offset is stored negated, so passing 100 starts at -100.
            this.StartOffset = -startOffset;
            this.View = view;
            this.EndOffset = (int)endOffset;
            this.Axis = axis;
        }

        private View View { get; set; }

        private bool Expanded { get; set; }

        private int EndOffset { get; set; }

        public int StartOffset { get; set; }

        private AxisType Axis { get; set; }

        protected override void ApplyTransformation(float interpolatedTime, Transformation t)
        {
            // Linear blend: with start -100, end 0 and interpolated time 0.5, the offset is -50.
            // On X the view scrolls to 50, and on Y to the absolute value, 50.
            var offset = (1f - interpolatedTime) * this.StartOffset + this.EndOffset * interpolatedTime;

            if (this.Axis == AxisType.X)
            {
                this.View.ScrollTo(-(int)offset, 0);
            }
            else
            {
                this.View.ScrollTo(0, Math.Abs((int)offset));
            }
        }

        public enum AxisType
        {
            X, Y
        }
    }
}
