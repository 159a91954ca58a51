// Stand-in of Android's view animations: headless, an animation jumps to its end on the UI loop and reports its end.
using System;
using Android.Content;
using Android.Runtime;

namespace Android.Views.Animations
{
    public class Transformation : Java.Lang.Object
    {
        public float Alpha { get; set; } = 1f;
    }

    public class Animation : Java.Lang.Object
    {
        public class AnimationEndEventArgs : EventArgs
        {
            public AnimationEndEventArgs(Animation animation) { Animation = animation; }
            public Animation Animation { get; private set; }
        }

        public Animation() { }
        protected Animation(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public event EventHandler<AnimationEndEventArgs> AnimationEnd;

        public virtual long Duration { get; set; }
        public virtual long StartOffset { get; set; }
        public virtual bool FillAfter { get; set; }

        protected virtual void ApplyTransformation(float interpolatedTime, Transformation t) { }

        internal void Run()
        {
            HostDevice.Post(() =>
            {
                // Only the end frame is applied, where Android calls this each frame.
                ApplyTransformation(1f, new Transformation());
                if (AnimationEnd != null)
                    AnimationEnd(this, new AnimationEndEventArgs(this));
            }, Duration + StartOffset);
        }
    }

    public class AlphaAnimation : Animation
    {
        public AlphaAnimation(float fromAlpha, float toAlpha) { FromAlpha = fromAlpha; ToAlpha = toAlpha; }

        public float FromAlpha { get; private set; }
        public float ToAlpha { get; private set; }
        protected override void ApplyTransformation(float interpolatedTime, Transformation t) { t.Alpha = FromAlpha + (ToAlpha - FromAlpha) * interpolatedTime; }
    }

    public static class AnimationUtils
    {
        /// <summary>
        /// Ignores the id and returns an empty Animation, where Android inflates that resource and
        /// throws for an unknown id.
        /// </summary>
        public static Animation LoadAnimation(Context context, int id) { return new Animation(); }
    }
}

namespace Android.Animation
{
    public class ValueAnimator : Java.Lang.Object
    {
    }
}
