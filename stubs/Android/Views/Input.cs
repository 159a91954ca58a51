// Stand-in of Android's input events (MotionEvent, KeyEvent), ViewTreeObserver and ViewConfiguration: plain data holders.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Runtime;

namespace Android.Views
{
    public enum MotionEventActions
    {
        Down = 0,
        Up = 1,
        Move = 2,
        Cancel = 3,
        Outside = 4,
        PointerDown = 5,
        PointerUp = 6,
        Mask = 255,
    }

    public sealed class MotionEvent : Java.Lang.Object
    {
        private float _x, _y;

        private MotionEvent() { }

        public static MotionEvent Obtain(long downTime, long eventTime, MotionEventActions action, float x, float y, int metaState)
        {
            return new MotionEvent { Action = action, _x = x, _y = y, RawX = x, RawY = y };
        }

        public static MotionEvent Obtain(MotionEvent other)
        {
            return (MotionEvent)other.MemberwiseClone();
        }

        public MotionEventActions Action { get; set; }
        public float RawX { get; private set; }
        public float RawY { get; private set; }
        /// <summary>
        /// HistorySize is always 0 in this stub, so no history samples exist; Android reports the
        /// samples batched into a move event.
        /// </summary>
        public int HistorySize { get { return 0; } }
        public float GetX() { return _x; }
        public float GetY() { return _y; }
        public float GetX(int pointerIndex) { return _x; }
        public float GetY(int pointerIndex) { return _y; }
        /// <summary>
        /// Every pointer index gives id 0 and the same coordinates in this stub; Android keeps a
        /// separate id and position for each pointer.
        /// </summary>
        public int GetPointerId(int pointerIndex) { return 0; }
        public void OffsetLocation(float deltaX, float deltaY) { _x += deltaX; _y += deltaY; }
        public void Recycle() { }
    }

    public enum Keycode
    {
        Unknown = 0,
        Back = 4,
        Enter = 66,
        Del = 67,
        Menu = 82,
        Search = 84,
    }

    public enum KeyEventActions
    {
        Down = 0,
        Up = 1,
    }

    public class KeyEvent : Java.Lang.Object
    {
        public KeyEvent(KeyEventActions action, Keycode code) { Action = action; KeyCode = code; }

        public KeyEventActions Action { get; private set; }
        public Keycode KeyCode { get; private set; }
    }

    public sealed class ViewTreeObserver : Java.Lang.Object
    {
        public interface IOnGlobalLayoutListener : IJavaObject { void OnGlobalLayout(); }

        private readonly List<IOnGlobalLayoutListener> _globalLayoutListeners = new List<IOnGlobalLayoutListener>();

        public void AddOnGlobalLayoutListener(IOnGlobalLayoutListener listener) { _globalLayoutListeners.Add(listener); }
        public void RemoveOnGlobalLayoutListener(IOnGlobalLayoutListener listener) { _globalLayoutListeners.Remove(listener); }
        public void RemoveGlobalOnLayoutListener(IOnGlobalLayoutListener listener) { _globalLayoutListeners.Remove(listener); }

        public void DispatchOnGlobalLayout()
        {
            foreach (var listener in _globalLayoutListeners.ToArray())
                listener.OnGlobalLayout();
        }
    }

    public class ViewConfiguration : Java.Lang.Object
    {
        public static ViewConfiguration Get(Context context) { return new ViewConfiguration(); }

        public int ScaledMaximumFlingVelocity { get { return 8000; } }
    }

    public sealed class VelocityTracker : Java.Lang.Object
    {
        public static VelocityTracker Obtain() { return new VelocityTracker(); }

        public void AddMovement(MotionEvent e) { }
        public void Clear() { }
        public void Recycle() { }
        public void ComputeCurrentVelocity(int units) { }
        public void ComputeCurrentVelocity(int units, float maxVelocity) { }
        /// <summary>
        /// Always 0, since AddMovement ignores its events; Android computes the velocity from the
        /// tracked movements.
        /// </summary>
        public float GetXVelocity(int id) { return 0f; }
    }

    public class GestureDetector : Java.Lang.Object
    {
        public interface IOnGestureListener : IJavaObject
        {
            bool OnDown(MotionEvent e);
            bool OnFling(MotionEvent e1, MotionEvent e2, float velocityX, float velocityY);
            void OnLongPress(MotionEvent e);
            bool OnScroll(MotionEvent e1, MotionEvent e2, float distanceX, float distanceY);
            void OnShowPress(MotionEvent e);
            bool OnSingleTapUp(MotionEvent e);
        }

        private readonly IOnGestureListener _listener;

        public GestureDetector(IOnGestureListener listener) { _listener = listener; }
        public GestureDetector(Context context, IOnGestureListener listener) { _listener = listener; }

        /// <summary>
        /// Only Down and every Up are passed on. Android also detects scroll, fling, long press and
        /// show press, and calls OnSingleTapUp only for a real tap.
        /// </summary>
        public bool OnTouchEvent(MotionEvent e)
        {
            if (e.Action == MotionEventActions.Down)
                return _listener.OnDown(e);
            if (e.Action == MotionEventActions.Up)
                return _listener.OnSingleTapUp(e);
            return false;
        }
    }

    [Flags]
    public enum GravityFlags
    {
        NoGravity = 0,
        Left = 3,
        Right = 5,
        Top = 48,
        Bottom = 80,
        CenterHorizontal = 1,
        CenterVertical = 16,
        Center = 17,
        FillHorizontal = 7,
        FillVertical = 112,
        Fill = 119,
        Start = 8388611,
        End = 8388613,
        HorizontalGravityMask = 7,
        VerticalGravityMask = 112,
    }

    public static class Gravity
    {
        public static bool IsVertical(GravityFlags gravity) { return gravity > 0 && (gravity & GravityFlags.VerticalGravityMask) != 0; }
    }
}
