/*
 * Answers whether a named file sits directly inside an assets folder, caching each folder's
 * listing after its first lookup. A single instance is built lazily from the application context.
 */
using System;
using Android.Content;
using Android.App;
using System.Collections.Generic;
using System.Linq;

namespace Events.Android.PlatformBridge
{
    public sealed class AssetsProvider
    {
        private static readonly Lazy<AssetsProvider> InstanceHolder = new Lazy<AssetsProvider>(Creator);
        
        private readonly Context _context;
        private readonly Dictionary<String, List<String>> _assetsByFolder =
            new Dictionary<String, List<String>>();
        
        private AssetsProvider(Context context)
        {
            _context = context;
        }

        public static AssetsProvider Instance
        {
            get { return InstanceHolder.Value; }
        }

        private static AssetsProvider Creator()
        {
            return new AssetsProvider(Application.Context);
        }

        public Boolean InAssets(String dir, String name)
        {
            // A null folder is cached under the empty-string key, while the listing call still
            // receives the original value.
            String dirKey = dir ?? String.Empty;

            List<String> files = null;

            if(_assetsByFolder.ContainsKey(dirKey))
            {
                lock(_assetsByFolder)
                {
                    _assetsByFolder.TryGetValue(dirKey, out files);
                }
            }

            if(files == null)
            {
                // The listing is made outside the lock, so two first lookups of one folder may
                // both list it; only the first result is stored and later calls reuse it.
                files = _context.Assets.List(dir).ToList();
                lock(_assetsByFolder)
                {
                    if(!_assetsByFolder.ContainsKey(dirKey))
                    {
                        _assetsByFolder.Add(dirKey, files);
                    }
                }
            }

            // The comparison is exact and case-sensitive against bare file names, so a name that
            // includes a subfolder path does not match.
            return files.Any(a => a == name);
        }
    }
}
