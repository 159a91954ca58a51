/*
 * Gives shared code access to files bundled in the app package's assets, through the application's
 * AssetManager captured at construction.
 */
using System;
using System.IO;
using Android.Content.Res;
using Android.App;

namespace Events.PlatformBridge
{
    internal sealed class BundleProvider : IBundleProvider
    {
        private readonly AssetManager _assets;

        public BundleProvider()
        {
            _assets = Application.Context.Assets;
        }
        
        Stream IBundleProvider.OpenBundleItem(String name)
        {
            return _assets.Open(name);
        }

        /// <summary>
        /// Existence is tested by opening and immediately closing the asset; a
        /// FileNotFoundException or other IOException is reported as false, while any other
        /// exception propagates.
        /// </summary>
        private Boolean DirtyIsExists(String name)
        {
            try
            {
                using(Stream s = _assets.Open(name))
                {
                    s.Close();
                }
                return true;
            }
            catch(Java.IO.FileNotFoundException)
            {
                return false;
            }
            catch(Java.IO.IOException)
            {
                return false;
            }
        }

        Boolean IBundleProvider.CheckExists(String name)
        {
            return DirtyIsExists(name);
        }
    }
}
