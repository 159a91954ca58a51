// Stand-in of Android's LoaderManager, Loader and CursorLoader: a loader loads on a worker thread and hands its data to the callbacks on the UI loop.
using System.Collections.Generic;
using System.Threading.Tasks;
using Android.Content;
using Android.OS;
using Android.Runtime;

namespace Android.App
{
    public class LoaderManager : Java.Lang.Object
    {
        private readonly Dictionary<int, Loader> _loaders = new Dictionary<int, Loader>();

        internal LoaderManager() { }

        public interface ILoaderCallbacks : IJavaObject
        {
            Loader OnCreateLoader(int id, Bundle args);
            void OnLoadFinished(Loader loader, Java.Lang.Object data);
            void OnLoaderReset(Loader loader);
        }

        public Loader InitLoader(int id, Bundle args, ILoaderCallbacks callback)
        {
            Loader loader;
            // An existing loader is returned as it is. Android also hands the new callbacks any
            // data that loader has already loaded.
            if (_loaders.TryGetValue(id, out loader))
                return loader;
            loader = _loaders[id] = callback.OnCreateLoader(id, args);
            HostDevice.BeginWork();
            Task.Run(() =>
            {
                try
                {
                    var data = loader.LoadInBackground();
                    HostDevice.Post(() => callback.OnLoadFinished(loader, data), 0);
                }
                finally
                {
                    HostDevice.EndWork();
                }
            });
            return loader;
        }
    }
}

namespace Android.Content
{
    public class Loader : Java.Lang.Object
    {
        public Loader(Context context) { Context = context; }

        public Context Context { get; private set; }

        internal virtual Java.Lang.Object LoadInBackground() { return null; }
    }

    public class CursorLoader : Loader
    {
        private readonly Android.Net.Uri _uri;
        private readonly string[] _projection;

        /// <summary>
        /// The selection, its arguments and the sort order are ignored; only the uri and the
        /// projection reach the query.
        /// </summary>
        public CursorLoader(Context context, Android.Net.Uri uri, string[] projection, string selection, string[] selectionArgs, string sortOrder) : base(context)
        {
            _uri = uri;
            _projection = projection;
        }

        internal override Java.Lang.Object LoadInBackground() { return Android.Provider.ContactsContract.Query(_uri, _projection); }
    }
}
