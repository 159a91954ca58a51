/*
 * A bitmap drawable that counts how many caches hold it and how often it is displayed, and
 * recycles its bitmap once both counts reach zero. Display changes raise Displayed when the count
 * goes from zero to one and NoLongerDisplayed when it falls to zero or below. The handlers run
 * outside the lock. MarkReused flags the bitmap as handed off, and after that it is never recycled
 * here.
 */
using System;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Util;
using Java.Lang;

namespace Events.Android
{
    public class ManagedBitmapDrawable : BitmapDrawable
    {
        /// <summary>
        /// Guards both counters. CheckRefCounts and OnFreeResources lock it again, which a C# lock
        /// allows on the same thread.
        /// </summary>
        private object monitor = new object();

        public ManagedBitmapDrawable(Bitmap bitmap)
            : base(bitmap)
        {
        }

        public ManagedBitmapDrawable(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        public event EventHandler Displayed;
        public event EventHandler NoLongerDisplayed;

        public string UserInfo { get; set; }

        private int displayed_count;
        private bool is_bitmap_disposed;
        private int cache_count;

        public void SetIsCached(bool cached)
        {
            lock (monitor)
            {
                if (cached)
                    cache_count++;
                else
                    cache_count--;

                CheckRefCounts();
            }
        }

        public void SetIsDisplayed(bool displayed)
        {
            if (is_bitmap_disposed)
                if (displayed)
                    Log.Error("Drawable", "disposed drawable was displayed");

            EventHandler handler_to_call = null;

            lock (monitor)
            {
                if (displayed)
                {
                    displayed_count++;
                    if (displayed_count == 1)
                        handler_to_call = Displayed;
                }
                else
                    displayed_count--;

                if (displayed_count <= 0)
                    handler_to_call = NoLongerDisplayed;

                CheckRefCounts();
            }

            if (handler_to_call != null)
                handler_to_call(this, EventArgs.Empty); // not allowed from inside the lock
        }

        /// <summary>
        /// Example: a drawable cached once and displayed once, then hidden, still has cache_count
        /// 1, so nothing is freed. A later SetIsCached(false) brings both counts to 0 and recycles
        /// the bitmap. A bitmap that is already recycled or marked reused is left alone.
        /// </summary>
        private void CheckRefCounts()
        {
            lock (monitor)
            {
                bool valid = (!is_bitmap_disposed) && Bitmap != null && !Bitmap.IsRecycled;

                bool unused = displayed_count <= 0 && cache_count <= 0;
                if (valid)
                    if (unused)
                        OnFreeResources();
            }
        }

        public bool GetIsCached
        {
            get { return cache_count > 0; }
        }

        public bool HasValidBitmap()
        {
            // Reflects only the flag, not Bitmap.IsRecycled.
            return !is_bitmap_disposed;
        }

        public void MarkReused()
        {
            is_bitmap_disposed = true;
        }

        private void OnFreeResources()
        {
            lock (monitor)
            {
                if (!is_bitmap_disposed)
                {
                    Bitmap.Recycle();
                    Bitmap.Dispose();
                    is_bitmap_disposed = true;
                }
            }
        }
    }
}
