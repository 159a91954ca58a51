/*
 * Bitmap cache contract: a string-keyed memory cache of BitmapDrawables, a reusable Bitmap set
 * looked up by BitmapFactory.Options with an optional key, and EvictAll.
 */
using Android.Graphics;
using Android.Graphics.Drawables;

namespace Events.Android.Utils
{
    public interface IImagesCache
    {
        BitmapDrawable GetBitmapFromMemoryCache(string key);
        void AddBitmapToMemoryCache(string key, BitmapDrawable value);
        void AddBitmapToReusableSet(Bitmap bitmap, string key = null);
        Bitmap GetBitmapFromReusableSet(BitmapFactory.Options options);
        void EvictAll();
    }
}
