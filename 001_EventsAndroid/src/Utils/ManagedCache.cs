/*
 * An LRU cache of managed bitmap drawables, keyed by Java strings and sized in kilobytes, combined
 * with a pool of bitmaps that decoding can reuse. Each added drawable is marked cached and
 * watched. When it is shown, its bitmap leaves the pool, and when it is no longer shown, the
 * bitmap returns. Taking a bitmap from the pool marks its drawable reused and removes it from the
 * cache, so the drawable is disposed without recycling that bitmap.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Util;
using Events.Services;
using Java.Lang;

namespace Events.Android.Utils
{
    public class ManagedCache : LruCache, IImagesCache
    {
        private List<Tuple<string, Bitmap>> reusableImages = new List<Tuple<string, Bitmap>>();

        /// <summary>
        /// SizeOf reports kilobytes, so capacity is at least 12000 KB; a maxSize of 8000 still
        /// gives 12000.
        /// </summary>
        public ManagedCache(int maxSize)
            : base(System.Math.Max(12000, maxSize))
        {
        }

        public BitmapDrawable GetBitmapFromMemoryCache(string key)
        {
            // The Java key is disposed after the lookup. Values that are not managed drawables
            // count as misses.
            using (Java.Lang.String s = new Java.Lang.String(key))
            {
				var value = Get(s);
				var drawable = value as ManagedBitmapDrawable;
                if (drawable == null)
                {
                    Events.Services.Log.Debug("Cache", "did not found {0} in cache", key);
                }
                return drawable;
            }
        }

        public void AddBitmapToMemoryCache(string key, BitmapDrawable value)
        {
            // A plain BitmapDrawable becomes null here, and Add then throws ArgumentNullException.
            Add(value as ManagedBitmapDrawable, key);
        }

        public void AddBitmapToReusableSet(Bitmap bitmap, string key)
        {
            // A null key gets a random UUID, so every pooled bitmap has a key that links it to its
            // cache entry.
            string unique_key = key ?? Java.Util.UUID.RandomUUID().ToString();

            AddBitmapToMemoryCache(unique_key, new ManagedBitmapDrawable(bitmap));

            lock (reusableImages)
            {
                reusableImages.Add(new Tuple<string, Bitmap>(
                        unique_key, bitmap));
            }
        }

        public Bitmap GetBitmapFromReusableSet(BitmapFactory.Options options)
        {
            try
            {
				Bitmap re_usableBitmap = null;

				if (reusableImages.Count > 0)
				{
					List<Tuple<string, Bitmap>> toDelete = 
						new List<Tuple<string, Bitmap>> ();
					lock (reusableImages)
					{
						foreach (var item in reusableImages)
						{
							Bitmap bitmap = item.Item2;

							// Null or immutable bitmaps can never be decoded into, so they are
							// dropped from the pool.
							if (bitmap == null || bitmap.IsMutable == false)
							{
								toDelete.Add(item);
								continue;
							}

							// Takes the first bitmap the decode options can reuse and stops
							// scanning.
							if (bitmap.CanUseForInBitmap(options))
							{
								re_usableBitmap = bitmap;
								toDelete.Add(item);
								break;
							}
						}

						foreach(var item in toDelete)
						{
							reusableImages.Remove(item);

							if (item.Item1 != null)
							{
								var drawable = GetBitmapFromMemoryCache(item.Item1) as ManagedBitmapDrawable;
								if (drawable != null)
								{
									// MarkReused must come before Remove. Remove triggers
									// EntryRemoved, whose SetIsCached(false) then skips recycling
									// the bitmap now handed to the decoder. EntryRemoved also
									// disposes the drawable because its bitmap no longer counts as
									// valid.
									drawable.MarkReused();
									Remove(item.Item1);
								}
							}
						}
					}

				}

				return re_usableBitmap;

            }
			catch (System.Exception ex)
			{
				Events.Services.Log.Error("cache", "exception during reusing: {0}", ex);
                return null;
			}
        }
       
        private void OnDisplayed(object sender, EventArgs e)
        {
            ManagedBitmapDrawable drawable = sender as ManagedBitmapDrawable;

            // The Where query is deferred and runs only under the lock, through Any and First.
            var drawable_in_key = reusableImages.Where(k =>
                    {
                        return k.Item1.Equals(drawable.UserInfo);
                    });
            lock (reusableImages)
            {
                if (drawable_in_key.Any())
                {
                    reusableImages.Remove(drawable_in_key.First());
                }
            }
        }

        private void NoLongerDisplayed(object sender, EventArgs e)
        {
            ManagedBitmapDrawable drawable = sender as ManagedBitmapDrawable;
            // Only a bitmap that is neither recycled nor handed off returns to the pool, under the
            // drawable's cache key.
            if (drawable.HasValidBitmap())
            {
                lock (reusableImages)
                {
                        reusableImages.Add(new Tuple<string, Bitmap>(
                        drawable.UserInfo, drawable.Bitmap));
                    
                }
            }
            
        }

        private void Add(ManagedBitmapDrawable drawable, string key)
        {
            if (drawable == null)
                throw new ArgumentNullException("drawable");
            if (key == null)
                throw new ArgumentNullException("key");

            if (drawable.Handle == System.IntPtr.Zero)
            {
                return;
            }

            using (var jkey = new Java.Lang.String(key))
            {
                if (Get(jkey) != null) // if item is allready cached just return
                    return;

                Put(jkey, drawable);
                drawable.SetIsCached(true);

                drawable.Displayed += OnDisplayed;
                drawable.NoLongerDisplayed += NoLongerDisplayed;
                // The key lets the display handlers and EntryRemoved find this drawable's pool
                // entry.
                drawable.UserInfo = key;
            }
        }

        /// <summary>
        /// Runs when LruCache evicts, removes or replaces an entry, and assumes the old value is a
        /// managed drawable. Lowering its cache count recycles the bitmap if the drawable is not
        /// displayed, and its pool entry is dropped.
        /// </summary>
        protected override void EntryRemoved(bool evicted, Java.Lang.Object key, Java.Lang.Object oldValue, Java.Lang.Object newValue)
        {
            ManagedBitmapDrawable drawable = oldValue as ManagedBitmapDrawable;
            drawable.SetIsCached(false);

            lock (reusableImages)
            {
                var drawable_in_key = reusableImages.Where(k =>
                    {
                        return k.Item1.Equals(drawable.UserInfo);
                    });

                if (drawable_in_key.Any())
                {
                    reusableImages.Remove(drawable_in_key.First());
                }
            }

            // A drawable whose bitmap is still valid stays subscribed, so a later display change
            // can still return that bitmap to the pool.
            if (!drawable.HasValidBitmap())
            {
                drawable.Displayed -= OnDisplayed;
                drawable.NoLongerDisplayed -= NoLongerDisplayed;
                drawable.Dispose();
            }
        }

        protected override int SizeOf(Java.Lang.Object key, Java.Lang.Object value)
        {
			var drawable = value as ManagedBitmapDrawable;
			// Size is in whole kilobytes: a 200x200 ARGB_8888 bitmap of 160000 bytes counts as
			// 156, and a bitmap under 1 KB counts as 0.
			return drawable.Bitmap.ByteCount / 1024;
        }

        void IImagesCache.EvictAll()
        {
            base.EvictAll();
        }
    }
}
