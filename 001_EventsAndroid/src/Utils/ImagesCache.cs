/*
 * Combines a bitmap memory cache with a set of soft references to bitmaps that can serve as
 * BitmapFactory inBitmap targets. ImagesCache wires a BitmapLruCache, sized in KB, to a shared
 * HashSet of SoftReferenceHolder entries. Entries evicted from the LRU are recycled. The reuse set
 * hands out a mutable bitmap that fits the decode options and drops entries that are collected or
 * immutable. BitmapExtensions judges whether a bitmap fits and wraps bitmaps in holders tagged
 * with a key. The static Instance is a thread-safe Lazy IImagesCache built as a ManagedCache.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Graphics;
using Android.Util;
using Events.Services;
using Java.Interop;
using Java.Lang.Ref;

namespace Events.Android.Utils
{
    public sealed class ImagesCache
    {
        #region Constants and fields

        private const string LTAG = "ImagesCache";

        private readonly ISet<SoftReferenceHolder> _reusableBitmap;

        private BitmapLruCache _memoryCache;

        /// <summary>
        /// Example: a 256 MiB heap gives maxMemory = 262,144 KB and cacheSize = 4,096 KB, one
        /// sixty-fourth of the heap. SizeOf also measures entries in KB, so the units match.
        /// </summary>
        private ImagesCache ()
        {
            Events.Services.Log.Debug(LTAG, "Creating reusable bitmap set");

            _reusableBitmap = new HashSet<SoftReferenceHolder>();

            var maxMemory = (int)(Java.Lang.Runtime.GetRuntime().MaxMemory ()/1024);
            var cacheSize = maxMemory / 64;

            Events.Services.Log.Debug(LTAG, string.Format("Creating lru cache : size = {0} KB", cacheSize));

            _memoryCache = new BitmapLruCache(_reusableBitmap, cacheSize);
        }

        /// <summary>
        /// MaxMemory() / 8192 equals the heap limit in KB divided by 8; for example, a 256 MiB heap
        /// gives 32,768.
        /// </summary>
        private static System.Lazy<IImagesCache> _instanceHolder = 
            new Lazy<IImagesCache>(() =>  
                new ManagedCache((int)(Java.Lang.Runtime.GetRuntime().MaxMemory() / 8192)), true);

        #endregion

        #region Public static API

        public static IImagesCache Instance
        {
            get { return _instanceHolder.Value; }
        }

        #endregion

        #region IImagesCache implementation

        public void EvictAll()
        {
            _memoryCache.EvictAll();
        }

        public Bitmap GetBitmapFromReusableSet(BitmapFactory.Options options)
        {
            Bitmap bitmap = null;
            // Count is read before the lock only as a cheap early exit, so an empty set returns
            // null without locking.
            if (_reusableBitmap.Count > 0)
            {
                // Removals are collected first because a HashSet cannot be modified while it is
                // being enumerated.
                var toRemove = new List<SoftReferenceHolder>();
                lock (_reusableBitmap)
                {
                    foreach (var item in _reusableBitmap)
                    {
                        var refference = (SoftReference)item.Ref;
                        // SoftReference.Get returns null once the GC has cleared the bitmap. Such
                        // entries, and entries holding immutable bitmaps, are dropped below.
                        var value = refference.Get().JavaCast<Bitmap>();
                        if (value != null && value.IsMutable)
                        {
                            if (value.CanUseForInBitmap(options))
                            {
                                bitmap = value;
                                Events.Services.Log.Debug(LTAG, "Found reusable bitmap for [w={0}, h={1}]",
                                    options.OutWidth, options.OutHeight);
                                // The chosen entry leaves the set, so the same bitmap is not
                                // handed to two decodes.
                                toRemove.Add(item);
                                break;
                            }
                        }
                        else
                        {
                            toRemove.Add(item);
                        }
                    }
                    foreach (var item in toRemove)
                    {
                        _reusableBitmap.Remove(item);
                        Events.Services.Log.Debug(LTAG, "Removed immutable or gcollected bitmap reference");
                    }
                }
            }
            return bitmap;
        }

        /// <summary>
        /// Without a key, a random UUID string becomes the tag, so in practice
        /// CheckRemoveDublicates' key lookup does not find such entries.
        /// </summary>
        public void AddBitmapToReusableSet(Bitmap bitmap, string key = null)
        {
            if (key == null)
            {
                key = Java.Util.UUID.RandomUUID().ToString();
            }

            Events.Services.Log.Debug(LTAG, string.Format("Adding bitmap to reusable set {0}", key));

            var reference = new SoftReference(bitmap);
            // The holder keeps only a soft reference, so the GC may reclaim the bitmap under
            // memory pressure while it waits in the set.
            var holder = bitmap.ToHolder(new Java.Lang.String(key));
            lock (_reusableBitmap)
            {
                _reusableBitmap.Add(holder);
            }
        }

        public Bitmap GetBitmapFromMemoryCache(string key)
        {
            return _memoryCache.GetBitmapFromMemoryCache(key);
        }

        public void RemoveFromCache(string key)
        {
            Events.Services.Log.Debug(LTAG, string.Format("Removing bitmap from cache for key {0}", key));

            // Removing an entry makes LruCache call EntryRemoved, which recycles the bitmap, so
            // nothing may draw it afterwards.
            _memoryCache.Remove(new Java.Lang.String(key));
        }
            
        #endregion

        #region old API

        [Obsolete("Use instance instead CurrentCache")]
        public static IImagesCache CurrentCache
        { 
            get
            {
                return Instance;
            } 
        }

        [Obsolete("Nothing happend")]
        public static void Reset()
        {
        }

        #endregion
    }

    internal sealed class BitmapLruCache : LruCache
    {
        private const string LTAG = "BitmapLruCache";
        private readonly ISet<SoftReferenceHolder> _reusableBitmap;

        public BitmapLruCache(ISet<SoftReferenceHolder> reusableBitmapSet, int cacheSize)
            : base(cacheSize)
        {
            _reusableBitmap = reusableBitmapSet;
        }

        /// <summary>
        /// LruCache calls this for evictions, explicit removals and replacements. In every case the
        /// old bitmap is recycled and disposed, not returned to the reuse set. Holding the
        /// reuse-set lock keeps this from running during a reuse-set scan.
        /// </summary>
        protected override void EntryRemoved(bool evicted, Java.Lang.Object key, Java.Lang.Object oldValue, Java.Lang.Object newValue)
        {
            Events.Services.Log.Debug(LTAG, string.Format("removing from lru cache ({3}); current hitCount = {0}, size = {1}, missCount = {2}",
                this.HitCount(), this.Size(), this.MissCount(), key));
            
            var bitmap = oldValue as Bitmap;
            lock (_reusableBitmap)
            {
                bitmap.Recycle();
                bitmap.Dispose();
            }
        }

        /// <summary>
        /// Returns the entry's size in KB, matching the KB budget given to the base constructor.
        /// For example, a 500x400 ARGB_8888 bitmap is 800,000 bytes and counts as 781.
        /// </summary>
        protected override int SizeOf(Java.Lang.Object key, Java.Lang.Object value)
        {
            var bitmap = value as Bitmap;
            return (bitmap.ByteCount / 1024);
        }

        /// <summary>
        /// A null lookup means a miss, and only then does the put happen, so an existing entry is
        /// never replaced. Before the put, any reuse-set entry tagged with the same key is dropped,
        /// so the bitmap is not offered for reuse while it is cached.
        /// </summary>
        public void AddBitmapToMemoryCache(string key, Bitmap value)
        {
            if (GetBitmapFromMemoryCache(key) == null)
            {
                CheckRemoveDublicates(new Java.Lang.String(key));
                this.Put(new Java.Lang.String(key), value);
            }
        }

        /// <summary>
        /// Tags are compared by Java string value, and only the first matching entry is removed.
        /// </summary>
        void CheckRemoveDublicates(Java.Lang.String key)
        {
            SoftReferenceHolder found = null;
            lock (_reusableBitmap)
            {
                foreach (var item in _reusableBitmap)
                {
                    if (item.Tag != null &&
                        item.Tag.JavaCast<Java.Lang.String>().Equals(key))
                    {
                        found = item;
                        break;
                    }
                }
                if (found != null)
                {
                    Events.Services.Log.Debug(LTAG, "Removing dublicate from soft references");
                    _reusableBitmap.Remove(found);
                }
            }
        }

        public Bitmap GetBitmapFromMemoryCache(string key)
        {
            return this.Get(new Java.Lang.String(key)).JavaCast<Bitmap>();
        }
    }

    internal static class BitmapExtensions
    {
        public static bool CanUseForInBitmap(this Bitmap bitmap, BitmapFactory.Options options)
        {
            // Above API 19, any bitmap with enough allocated bytes fits. For example, OutWidth
            // 1000, OutHeight 800, InSampleSize 2 and ARGB_8888 need 500 * 400 * 4 = 800,000
            // bytes. InSampleSize must be nonzero here.
            if ((int)global::Android.OS.Build.VERSION.SdkInt > 19)
            { 
                var width = options.OutWidth / options.InSampleSize;
                var height = options.OutHeight / options.InSampleSize;
                var total = width * height * GetBytesPerPixel(bitmap.GetConfig());
                return bitmap.AllocationByteCount >= total;
            }
            else
            {
                // On API 19 and below, the bitmap must match the decoded size exactly and sampling
                // must be 1.
                return bitmap.Width == options.OutWidth && bitmap.Height == options.OutHeight && options.InSampleSize == 1;
            }
        }

        /// <summary>
        /// Bytes per pixel for the known configs; any other config, including null, counts as 1.
        /// </summary>
        private static int GetBytesPerPixel(global::Android.Graphics.Bitmap.Config config)
        {
            if (config == Bitmap.Config.Argb8888)
            {
                return 4;
            }
            else if (config == Bitmap.Config.Rgb565)
            {
                return 2;
            }
            else if (config == Bitmap.Config.Argb4444)
            {
                return 2;
            }
            else if (config == Bitmap.Config.Alpha8)
            {
                return 1;
            }
            return 1;

        }

        /// <summary>
        /// Wraps the bitmap in a new SoftReference and attaches the tag that CheckRemoveDublicates
        /// matches on.
        /// </summary>
        public static SoftReferenceHolder ToHolder(this Bitmap bitmap, Java.Lang.Object tag)
        {
            var soft = new Java.Lang.Ref.SoftReference(bitmap);
            var holder = new SoftReferenceHolder();
            holder.Ref = soft;
            holder.Tag = tag;
            return holder;
        }
    }

    /// <summary>
    /// Plain holder for a bitmap's soft reference and its tag. Callers find entries by iterating
    /// the reuse set and comparing tags.
    /// </summary>
    internal class SoftReferenceHolder : Java.Lang.Object
    {
        public SoftReference Ref; 
        public Java.Lang.Object Tag;

    }
}
