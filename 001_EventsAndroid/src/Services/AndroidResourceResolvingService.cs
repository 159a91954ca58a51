/*
 * Resolves a resource name to an IResource by checking a per-instance cache first, then the names
 * in the "bundle" asset folder, then the current conference's resources. Only successful lookups
 * are cached, and a name found nowhere yields the shared EmptyResource rather than null. The asset
 * listing is read once in the constructor, while the external-files path is built only when its
 * Lazy is first read.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Android.App;
using Android.Content.Res;
using Android.OS;
using Events.Android.Services;
using Events.Android.Utils.Images;
using Events.IOC;
using Events.Services;

namespace Events.Android.Services
{
    [Implementation(Lazy = true)]
    public class AndroidResourceResolvingService: IResourceResolvingService
    {
        /// <summary>
        /// Appended to the app's external files directory to form the path held in
        /// _externalPathHolder.
        /// </summary>
        public const string AppFolderName = ".bravodor";

        /// <summary>
        /// GetExternalFilesDir is not called until Value is first read.
        /// </summary>
        private readonly Lazy<string> _externalPathHolder;

        /// <summary>
        /// Keyed by the exact name passed to ResolveName. Holds only non-null results, so a name
        /// that resolved to nothing is looked up again on every call.
        /// </summary>
        private Dictionary<string, IResource> _cache;

        private readonly ResourceFactory _resourceFactory;

        private readonly IReadOnlyCollection<string> _bundleList;

        private Dictionary<string, List<string>> _assetsByFolderMap;

        #region Implementation of IResourceResolvingService

        public AndroidResourceResolvingService()
        {
            _externalPathHolder = new Lazy<string>(() => string.Format("{0}/{1}",
                    global::Android.App.Application.Context.GetExternalFilesDir(null).AbsolutePath, AppFolderName));
            _cache = new Dictionary<string, IResource>();
            _resourceFactory = ResourceFactory.GetInstance(global::Android.App.Application.Context);
            // The bundle folder is listed once here, and InAssets searches this list linearly.
            _bundleList = global::Android.App.Application.Context.Assets.List("bundle").ToList().AsReadOnly();
            _assetsByFolderMap = new Dictionary<string, List<string>>();
        }

        public IResource ResolveName(string name)
        {
            if (name == null)
            {
                throw new ArgumentNullException("name");
            }

            IResource item = null;

            if (_cache.ContainsKey(name))
            {
                return _cache[name];
            }

            // Assets win when a name exists both in the bundle and in the conference resources.
            if (InAssets(name))
            {
                item = _resourceFactory.GetAssets(name);
            }
            else
                if (InLocal(name))
                {
                    item = _resourceFactory.GetFilesystemResource(name);
                }

            if (item != null)
            {
                _cache[name] = item;
            }

            // Callers must check Exists, because EmptyResource reports false and its Open returns
            // null.
            return item ?? EmptyResource;
        }

        /// <summary>
        /// Uses the Exists flag of whatever the current conference resources return for the name.
        /// </summary>
        private bool InLocal(string name)
        {
            var item = EVResources.CurrentConferenceResources.GetResource(name);
            return item.Exists;
        }

        private bool InAssets(string name)
        {
            return _bundleList.Contains(name);
        }

        #endregion

        private class EmptyResourceImpl : IResource
        {
            #region Implementation of IResource

            string IResource.Id
            {
                get { return string.Empty; }
            }

            Stream IResource.Open()
            {
                return null;
            }

            bool IResource.Exists
            {
                get { return false; }
            }

            #endregion

            public override string ToString()
            {
                return "[EmptyResourceImpl:AndroidResource]";
            }
        }

        public static readonly IResource EmptyResource = new EmptyResourceImpl();
    }
}
