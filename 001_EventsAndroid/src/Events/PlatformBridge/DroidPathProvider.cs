/*
 * Supplies the storage root for shared code: BundlePath and LocalPath both return the same folder
 * under the app's external files directory.
 */
using System;
using Android.App;

namespace Events.PlatformBridge
{
    public sealed class DroidPathProvider : IPlatformPathProvider
    {
        private String _externalPath;
        private Object _initSyncCtx = new Object();

        public DroidPathProvider()
        {}

        public String BundlePath
        {
            get
            {
                return ExternalAppPath;
            }
        }

        private String ExternalAppPath
        {
            get
            {
                // Double-checked locking builds the path once on first access; later reads skip
                // the lock because the field is assigned only inside it, and only while it is
                // still null.
                if(_externalPath == null)
                {
                    lock(_initSyncCtx)
                    {
                        if (_externalPath == null)
                        {
                            _externalPath = string.Format("{0}/.bravodor", Application.Context.GetExternalFilesDir(null).AbsolutePath);
                        }
                    }
                }
                return _externalPath;
            }
        }

        String IPlatformPathProvider.LocalPath
        {
            get
            {
                return ExternalAppPath;
            }
        }
    }
}
