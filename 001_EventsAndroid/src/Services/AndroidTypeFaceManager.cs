/*
 * Loads the font assets in the "Fonts" asset folder once, when the lazily created singleton is
 * constructed, and then serves them by asset file name. The constructor fills a read-only
 * dictionary keyed by file name, and GetTypeface normalizes the requested name to that key before
 * looking it up.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;

using Android.Content.Res;
using Android.Graphics;

using Events.IOC;
using Events.Services;

namespace Events.Android.Services
{
    [Implementation(Scope = Scope.Singleton, Lazy = true)]
    public sealed class AndroidTypefaceManager : IAndroidTypefaceManager
    {
        private const string LTAG = "AndroidTypefaceManager";
        private const string FontExtension = ".ttf";
        private const string AssetsFolderName = "Fonts";
        private readonly IReadOnlyDictionary<string, Typeface> _fontsByAssetName;

        public AndroidTypefaceManager()
        {
            _fontsByAssetName = LoadTypefaces();
        }

        private IReadOnlyDictionary<string, Typeface> LoadTypefaces()
        {
            Log.Debug(LTAG, "Loading fonts from assets...");

            string[] files = global::Android.App.Application.Context.Assets.List(AssetsFolderName);
            AssetManager assets = global::Android.App.Application.Context.Assets;
            var typefacesCache = new Dictionary<string, Typeface>();
            
            foreach (string file in files)
            {
                Log.Debug(LTAG, "Font: {0}", file);
                // The listing holds bare file names, so the folder is prefixed to build the asset
                // path, but the bare name is kept as the lookup key.
                typefacesCache.Add(file, Typeface.CreateFromAsset(assets, System.IO.Path.Combine(AssetsFolderName, file)));
            }

            Log.Debug(LTAG, "Loaded {0} fonts from assets", typefacesCache.Count());

            return new System.Collections.ObjectModel.ReadOnlyDictionary<string, Typeface>(typefacesCache);
        }

        Typeface IAndroidTypefaceManager.GetTypeface(string name)
        {
            // Worked example: "Roboto" becomes "Roboto.ttf" and "Roboto.ttf" stays as is, but
            // "Roboto.otf" becomes "Roboto.otf.ttf". Lookup is case-sensitive, and an unknown name
            // returns null from TryGetValue.
            var fileName = name.EndsWith(FontExtension) ? name : name + FontExtension;

            Typeface typeface;
            bool isKnownTypeface = _fontsByAssetName.TryGetValue(fileName, out typeface);

            return typeface;
        }
    }
}
