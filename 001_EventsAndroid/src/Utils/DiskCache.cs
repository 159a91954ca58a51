/*
 * Process-wide bitmap cache stored as JPEG files in the app's cache directory, one file per key.
 * Reads and writes of the files go through a single lock object. Async writes are queued on a task
 * factory built with LimitedConcurrencyLevelTaskScheduler(1). Contains answers from an in-memory
 * list of file paths, which is rebuilt from a directory scan whenever a write has marked it stale.
 */
using Android.Content;
using Android.Graphics;
using Android.Util;
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Threading.Tasks;

namespace Events.Android.Utils
{
    public sealed class DiskCache
    {
        private const string Tag = "DiskCache";

        private readonly TaskFactory _factory = new TaskFactory(new LimitedConcurrencyLevelTaskScheduler(1));
        private object _syncContext = new object();

        /// <summary>
        /// The instance is created on first access by a thread-safe Lazy. It uses the application
        /// context, so it holds no reference to an Activity.
        /// </summary>
        private static readonly System.Lazy<DiskCache> _instanceHodler = 
            new System.Lazy<DiskCache>(() => 
                { 
                    return new DiskCache(global::Android.App.Application.Context); 
                }, true);

        private readonly Context _context;
        List<string> _cached = new List<string>();

        Queue<Task> _tasks = new Queue<Task> ();
        string _cachePath;
        /// <summary>
        /// Cleared after every PutBitmap, so the next Contains rescans the directory.
        /// </summary>
        volatile bool _isCacheCacheValid;

        private DiskCache(Context context)
        {
            this._context = context;
            this._cachePath = _context.CacheDir.AbsolutePath;
        }

        public static DiskCache Instance
        {
            get 
            { 
                return _instanceHodler.Value;  
            }
        }

        /// <summary>
        /// Keys are compared as full paths. GetPath joins the key onto the cache directory, which
        /// matches how Directory.GetFiles reports its entries.
        /// </summary>
        public bool Contains(string key)
        {
            if (!_isCacheCacheValid)
            {
                this.InvalidateCacheCahce();
            }
            bool contains;
            var path = GetPath(key);
            lock(_cached)
            {
                contains = _cached.Contains(path);
            }
            return contains;
        }

        /// <summary>
        /// Replaces the list with the current directory listing while holding the list's lock, then
        /// marks it valid.
        /// </summary>
        private void InvalidateCacheCahce()
        {
            lock(_cached)
            {
                _cached.Clear();
                _cached.AddRange(Directory.GetFiles(_cachePath));
                _isCacheCacheValid = true;
            }
        }
            
        /// <summary>
        /// Returns null when the file is missing or cannot be decoded, because
        /// BitmapFactory.DecodeFile returns null in those cases.
        /// </summary>
        public Bitmap _GetBitmap(string key)
        {
            string path = this.GetPath(key);
            Log.Debug(Tag, "GetBitmapAsync {0}", path);
            Bitmap decoded;
            lock(_syncContext)
            {
                decoded = BitmapFactory.DecodeFile(path);
            }

            return decoded;
        }

        public async Task<bool> PutBitmapAsync(string key, Bitmap bitmap)
        {
            return await _factory.StartNew(() => PutBitmap(key, bitmap));
        }

        /// <summary>
        /// FileMode.Create overwrites any existing file for the same key. The JPEG format drops any
        /// alpha channel, and quality 90 sets its compression.
        /// </summary>
        public bool PutBitmap(string key, Bitmap bitmap)
        {
            string path = this.GetPath(key);
            Log.Debug(Tag, "PutBitmap {0}", path);
            bool result;
            lock(_syncContext)
            {
                using (var stream = File.Open(path, FileMode.Create))
                {
                    result = bitmap.Compress(Bitmap.CompressFormat.Jpeg, 90, stream);
                    Log.Debug(Tag, "PutBitmap {0} successed={1}", path, result);
                }
            }
            // Marking the list stale after the write lets the next Contains see the new file.
            _isCacheCacheValid = false;
            return result;
        }

        private string GetPath(string key)
        {
            return System.IO.Path.Combine (_cachePath, key);
        }

        void Start ()
        {
            Thread t = new Thread (Loop);
            t.Start ();
        }

        void Loop ()
        {
        }
    }
}
