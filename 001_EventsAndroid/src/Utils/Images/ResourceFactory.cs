/*
 * Builds IResource objects that open streams from three sources: app assets under "bundle/", raw
 * Android resources by integer id, or files whose paths come from the current conference's
 * resources. The factory holds a Context and passes it to the asset and Android resource types,
 * while the filesystem type resolves its full path when it is constructed. Each resource gives
 * Open, an Id made of a type prefix plus its key, and an Exists check. GetAndroidDrawable looks up
 * a drawable's id by name and wraps it as a raw Android resource.
 */
namespace Events.Android.Utils.Images
{
    using System.IO;

    using global::Android.Content;

    /// <summary>
    /// Фабрика ресурсов для получения IResource из разных источников.
    /// </summary>
    public sealed class ResourceFactory
    {
        private readonly Context _context;

        private ResourceFactory(Context context)
        {
            _context = context;
        }

        /// <summary>
        /// Each call returns a new factory. Nothing is cached, so two calls give two instances that
        /// share only the context passed in.
        /// </summary>
        public static ResourceFactory GetInstance(Context context) 
            => new ResourceFactory(context);

        public Context Context
        {
            get { return _context; }
        }

        public IResource GetAssets(string assetName)
        {
            return new AssetsResource(_context, assetName);
        }

        public IResource GetAndroidResource(int resourceId)
        {
            return new AndroidResource(_context, resourceId);
        }

        public IResource GetFilesystemResource(string fileName)
        {
            return new FilesystemResource(fileName);
        }

        public IResource GetAndroidDrawable(string name)
        {
            // GetIdentifier returns 0 for a name the package does not have, so the wrapped
            // resource then carries id 0.
            int identifier = _context.Resources.GetIdentifier(name, "drawable", _context.PackageName);
            return GetAndroidResource(identifier);
        }

        private class AssetsResource : IResource
        {
            const string IdPrefix = "AssetsResource#";

            private readonly Context _context;

            private readonly string _assetName;

            public AssetsResource(Context context, string assetName)
            {
                _context = context;
                _assetName = assetName;
            }

            Stream IResource.Open()
            {
                // Asset names resolve inside a "bundle/" folder, so "logo.png" opens
                // "bundle/logo.png".
                return _context.Assets.Open("bundle/" + _assetName);
            }

            string IResource.Id
            {
                get { return IdPrefix + _assetName; }
            }

            bool IResource.Exists
            {
                // Reports true without looking up the asset.
                get { return true; }
            }

            public override string ToString()
            {
                return string.Format("[IResource:AssetsResource  Id = {0};]", _assetName);
            }
        }

        private class AndroidResource : IResource
        {
            const string IdPrefix = "AndroidResource#";

            private readonly int _resourceId;
            private readonly Context _context;
            public AndroidResource(Context context, int resourceId)
            {
                _context = context;
                _resourceId = resourceId;
            }

            /// <summary>
            /// Logs the Id before opening the raw stream for the stored id.
            /// </summary>
            Stream IResource.Open()
            {
                Events.Services.Log.Debug("IResource", string.Format("Opening resource: {0}", ((IResource)this).Id));
                return _context.Resources.OpenRawResource(_resourceId);

            }

            string IResource.Id
            {
                // Resource id 42 gives the Id "AndroidResource#42".
                get { return IdPrefix + _resourceId.ToString(); }
            }

            bool IResource.Exists
            {
                get
                {
                    // Asks the resource table for the entry name. An unknown id raises
                    // NotFoundException, which counts as absent, and so does an empty name.
                    string resourceName = null;
                    try
                    {
                        resourceName = _context.Resources.GetResourceEntryName(_resourceId);
                    }
                    catch (global::Android.Content.Res.Resources.NotFoundException)
                    {
                        resourceName = null;
                    }
                    return !string.IsNullOrEmpty(resourceName);
                }
            }

            public override string ToString()
            {
                return string.Format("[IResource:AndroidResource Id = {0};]", _resourceId);
            }
        }

        private class FilesystemResource : IResource
        {
            const string IdPrefix = "FilesystemResource#";

            private readonly string _fileName;

            public FilesystemResource(string fileName)
            {
                // The path is made absolute once here, so Id, Open and Exists all use the full
                // path.
                _fileName = EVResources.CurrentConferenceResources.GetFullPath(fileName);
            }

            Stream IResource.Open()
            {
                Events.Services.Log.Debug("IResource", string.Format("Opening resource: {0}", ((IResource)this).Id));
                // Returns null instead of throwing when the file is missing. The file is opened
                // read-only and other readers can still open it.
                return File.Exists(_fileName) ? File.Open(_fileName, FileMode.Open, FileAccess.Read, FileShare.Read) : null;
            }

            string IResource.Id
            {
                get { return IdPrefix + _fileName; }
            }

            bool IResource.Exists
            {
                get { return File.Exists(_fileName); }
            }

            public override string ToString()
            {
                return string.Format("[FilesystemResource:AndroidResource Id = {0};]", _fileName);
            }
        }
    }
}
