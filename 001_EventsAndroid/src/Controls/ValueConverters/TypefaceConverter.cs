/*
 * Turns a font file name into a Typeface loaded from the app's Fonts asset folder. The folder
 * listing is read once, lazily, from the application context, and null or unlisted names get
 * Typeface.Default. Each loaded font is kept in a static dictionary shared by all converter
 * instances, so later conversions reuse it instead of reading the asset again.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Android.Content;
using Android.Graphics;
using Cirrious.CrossCore;
using Cirrious.CrossCore.Converters;
using Cirrious.CrossCore.Droid.Platform;

namespace Events.Android.Controls.ValueConverters
{
    public sealed class TypeFaceConverter : MvxValueConverter<string, Typeface>
    {
        private const string FontsFolder = "Fonts";
        /// <summary>
        /// For example, "Roboto.ttf" becomes "Fonts/Roboto.ttf". Names must match the listed file
        /// names, extension included.
        /// </summary>
        private const string FontFilePattern = "Fonts/{0}";

        public TypeFaceConverter ()
        {
        }

        /// <summary>
        /// Because the list is built once, it reflects the asset folder at the first conversion.
        /// </summary>
        private static readonly Lazy<List<string>> AvaliableFontsHolder = new Lazy<List<string>> (() => FontsLoader (), isThreadSafe: true);

        private static readonly Lazy<Context> ContextHolder = new Lazy<Context> (() =>
            Mvx.Resolve<IMvxAndroidCurrentTopActivity> ().Activity.ApplicationContext, isThreadSafe: true);

        /// <summary>
        /// Shared by every instance, and accessed under a lock on itself for reads and writes.
        /// </summary>
        private static readonly Dictionary<string, Typeface> FontsCache = new Dictionary<string, Typeface> ();

        protected override Typeface Convert (string value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null || !AvaliableFontsHolder.Value.Contains (value))
                return Typeface.Default;

            // Two threads that miss the cache together may both load the font. PutToCache keeps
            // whichever instance is added first.
            var result = GetCached (value);
            if (result != null)
                return result;
            result = LoadFromAssets (value);
            PutToCache (value, result);
            return result;
        }

        private static Typeface GetCached (string name)
        {
            Typeface result = null;
            // The unlocked ContainsKey is a fast path that skips the lock for names not cached
            // yet, and the lookup itself runs under the lock.
            if (name == null || !FontsCache.ContainsKey (name))
                return null;
            lock (FontsCache)
                FontsCache.TryGetValue (name, out result);
            return result;
        }

        private static Typeface LoadFromAssets (string name)
        {
            var fullName = string.Format (FontFilePattern, name);
            return Typeface.CreateFromAsset (ContextHolder.Value.Assets, fullName);
        }

        private void PutToCache (string name, Typeface font)
        {
            // Double-checked: the outer test avoids the lock for fonts already cached, and the
            // inner test stops Add from throwing on a duplicate key.
            if (name == null || FontsCache.ContainsKey (name))
                return;
            lock (FontsCache)
                if (!FontsCache.ContainsKey (name))
                    FontsCache.Add (name, font);
        }

        private static List<string> FontsLoader ()
        {
            // AssetManager.List returns the file names directly inside Fonts, without the folder
            // prefix.
            return ContextHolder.Value.Assets.List (FontsFolder).ToList ();
        }
    }
}
