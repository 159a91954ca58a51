/*
 * Base for contexts that need the file store and platform paths, both resolved from the service
 * container at construction. Root defaults to the local app path, and subclasses may override it.
 */
using Cirrious.CrossCore;
using Cirrious.MvvmCross.Plugins.File;
using Events.PlatformBridge;

namespace Events
{
    public abstract class EVContext
    {
        protected readonly IMvxFileStore _fileStore;
        protected readonly IPlatformPathProvider _pathProvider;

        protected EVContext ()
        {
            // Resolution happens in the constructor, so both services must be registered before
            // any subclass is created.
            this._fileStore = Mvx.Resolve<IMvxFileStore>();
            this._pathProvider = Mvx.Resolve<IPlatformPathProvider>();
        }
        
		protected string AppRoot
		{
			get{ return _pathProvider.LocalPath; }
		}
		
		public virtual string Root
		{
		    get { return AppRoot; }
		}
		
    }
}
