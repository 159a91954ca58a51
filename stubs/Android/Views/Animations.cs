// Stand-in of Android's view animations and animators: headless, an animation jumps to its end and reports start and end.
using System;
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Views;

namespace Android.Views.Animations
{
    public class Transformation : Java.Lang.Object
    {
        public float Alpha { get; set; } = 1f;
        public Matrix Matrix { get; } = new Matrix();
    }

    public interface IInterpolator : Android.Animation.ITimeInterpolator { }

    public class LinearInterpolator : Java.Lang.Object, IInterpolator { public float GetInterpolation(float input) { return input; } }
    public class AccelerateInterpolator : LinearInterpolator { public AccelerateInterpolator() { } public AccelerateInterpolator(float factor) { } }
    public class DecelerateInterpolator : LinearInterpolator { public DecelerateInterpolator() { } public DecelerateInterpolator(float factor) { } }
    public class AccelerateDecelerateInterpolator : LinearInterpolator { }

    public class Animation : Java.Lang.Object
    {
        public class AnimationStartEventArgs : EventArgs { public AnimationStartEventArgs(Animation animation) { Animation = animation; } public Animation Animation { get; private set; } }
        public class AnimationEndEventArgs : EventArgs { public AnimationEndEventArgs(Animation animation) { Animation = animation; } public Animation Animation { get; private set; } }
        public class AnimationRepeatEventArgs : EventArgs { public AnimationRepeatEventArgs(Animation animation) { Animation = animation; } public Animation Animation { get; private set; } }

        public interface IAnimationListener : IJavaObject
        {
            void OnAnimationEnd(Animation animation);
            void OnAnimationRepeat(Animation animation);
            void OnAnimationStart(Animation animation);
        }

        private IAnimationListener _listener;

        public Animation() { }
        public Animation(Context context, Android.Util.IAttributeSet attrs) { }
        protected Animation(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public event EventHandler<AnimationStartEventArgs> AnimationStart;
        public event EventHandler<AnimationEndEventArgs> AnimationEnd;
        public event EventHandler<AnimationRepeatEventArgs> AnimationRepeat;

        public virtual long Duration { get; set; }
        public virtual long StartOffset { get; set; }
        public virtual bool FillAfter { get; set; }
        public virtual bool FillBefore { get; set; }
        public virtual bool FillEnabled { get; set; }
        public virtual int RepeatCount { get; set; }
        public virtual IInterpolator Interpolator { get; set; }
        public bool HasEnded { get; private set; }
        public bool HasStarted { get; private set; }

        public void SetAnimationListener(IAnimationListener listener) { _listener = listener; }
        public virtual void Initialize(int width, int height, int parentWidth, int parentHeight) { }
        public void Start() { }
        public void Cancel() { HasEnded = true; }
        public void Reset() { HasEnded = false; HasStarted = false; }

        protected virtual void ApplyTransformation(float interpolatedTime, Transformation t) { }

        internal void Run()
        {
            HasStarted = true;
            HasEnded = false;
            if (AnimationStart != null)
                AnimationStart(this, new AnimationStartEventArgs(this));
            if (_listener != null)
                _listener.OnAnimationStart(this);
            HostDevice.Post(() =>
            {
                ApplyTransformation(1f, new Transformation());
                HasEnded = true;
                if (AnimationEnd != null)
                    AnimationEnd(this, new AnimationEndEventArgs(this));
                if (_listener != null)
                    _listener.OnAnimationEnd(this);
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

    public class TranslateAnimation : Animation
    {
        public TranslateAnimation(float fromXDelta, float toXDelta, float fromYDelta, float toYDelta) { }
    }

    public class ScaleAnimation : Animation
    {
        public ScaleAnimation(float fromX, float toX, float fromY, float toY) { }
    }

    public class AnimationSet : Animation
    {
        public AnimationSet(bool shareInterpolator) { }
        public void AddAnimation(Animation a) { }
    }

    public static class AnimationUtils
    {
        public static Animation LoadAnimation(Context context, int id) { return new Animation(); }
        public static long CurrentAnimationTimeMillis() { return Environment.TickCount64; }
    }
}

namespace Android.Animation
{
    public interface ITimeInterpolator : IJavaObject
    {
        float GetInterpolation(float input);
    }

    public class Animator : Java.Lang.Object
    {
        public virtual long Duration { get; set; }
        public virtual void Start() { }
        public virtual void Cancel() { }
    }

    public class ValueAnimator : Animator
    {
    }
}
