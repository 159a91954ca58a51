/*
 * Lazily created singleton that hands out bundle resources by name. Each call wraps the name and
 * the bundle provider resolved on first use in a new small resource object. Open and Exists pass
 * through to the provider each time they are called, so nothing is cached.
 */
using Cirrious.CrossCore;
using Events.PlatformBridge;
using System;
using System.IO;

namespace Events.EVResource
{
    public sealed class EVBundle
    {
        /// <summary>
        /// Passing true makes the Lazy thread-safe, so the constructor runs at most once even when
        /// several threads reach Instance first at the same time.
        /// </summary>
        private static readonly Lazy<EVBundle> _instanceHolder = new Lazy<EVBundle>(() => new EVBundle(), true);
        private readonly IBundleProvider _bundleProvider;

        private EVBundle()
        {
            this._bundleProvider = Mvx.Resolve<IBundleProvider>();
        }
        
        
        public static EVBundle Instance { get{ return _instanceHolder.Value; } }
        public IResource GetBundleResource(string name)
        {
            // No existence check is made here; a missing name shows up only through Exists or
            // Open.
            return new BundleResource (name, _bundleProvider);
        }


        #region nested classes
        private class BundleResource: IResource
        {
            private readonly string _name;
            private readonly IBundleProvider _bundleProvider;

            public BundleResource (string name, IBundleProvider bundleProvider) {
                this._name = name;
                this._bundleProvider = bundleProvider;
            }

            #region IResource implementation
            string IResource.Name { get {return _name;} }

            Stream IResource.Open () {
                return _bundleProvider.OpenBundleItem(_name);
            }

            bool IResource.Exists { get {return _bundleProvider.CheckExists(_name);} }

            public override string ToString ()
            {
                return string.Format ("[BundleResource: Path={0}]", _name);
            }
            #endregion
        }
        #endregion
    }

}
