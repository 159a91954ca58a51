/*
 * Base for named processors that turn an item's source image into an output file in a cache
 * folder. Every concrete processor must carry a ResourceProcessorAttribute, and the constructor
 * takes its name from it. ProcessorForName resolves the shared services once, finds the platform
 * type that carries the requested name, creates it, and keeps it in a static pool so later calls
 * reuse that instance. Prerender checks the item and builds its source and cache paths, then calls
 * the subclass's Process; a failure at either stage is logged as a warning and the item is
 * skipped.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Cirrious.CrossCore;
using Cirrious.MvvmCross.Plugins.File;
using Events.DataModules;
using Events.PlatformBridge;
using Events.Services;
using System.Reflection;

namespace Events.Data.Process.Images
{
    public abstract class ResourceProcessor : IResourceProcessor
    {
        /// <summary>
        /// Shared by all subclasses and holds one instance per name; additions and reads of stored
        /// values happen under _poolSyncCtx.
        /// </summary>
        private static Dictionary<string, IResourceProcessor> _processorsPool = new Dictionary<string, IResourceProcessor>();
        private static object _poolSyncCtx = new object();

        private readonly string _name;

        /// <summary>
        /// Filled on the first ProcessorForName call. Prerender depends on these services, so that
        /// call must have run before any item is processed.
        /// </summary>
        private static IMvxFileStore _fileStore;
        private static IPlatformPathProvider _pathProvider;
        private static DataBindingModulesPool _modulesPool;
        private static IAssemblyProvider _assemblyProvider;

        /// <summary>
        /// Volatile, so a thread that sees true also sees the services assigned before it inside
        /// the double-checked block.
        /// </summary>
        private static volatile bool _isInitialized = false;
        private static object _initSyncCtx = new object();

        /// <summary>
        /// Receives the full source and destination paths, plus the arguments the item supplies for
        /// this processor's name.
        /// </summary>
        protected abstract void Process(string srcPath,
                                        string dstPath,
                                        params object[] args);

        protected ResourceProcessor()
        {            
            // When a type carries several attributes, the first name returned is used. A type with
            // no attribute throws here, so every subclass must declare one.
            string name = this.GetType().GetCustomAttributes(typeof(ResourceProcessorAttribute), true)
                .Select(a => (a as ResourceProcessorAttribute).Name).FirstOrDefault();

            if (name == null)
            {
                throw new Exception("[Resource processor implementation must have ResourceProcessorAttribute with valid name]");
            }
            this._name = name;
        }
        
        public static IResourceProcessor ProcessorForName(string name)
        {
            if (!_isInitialized)
            {
                lock (_initSyncCtx)
                {
                	if (!_isInitialized)
                	{
                        _fileStore = Mvx.Resolve<IMvxFileStore>();
                        _pathProvider = Mvx.Resolve<IPlatformPathProvider>();
                        _modulesPool = Mvx.Resolve<DataBindingModulesPool>();
                        _assemblyProvider = Mvx.Resolve<IAssemblyProvider>();
                        _isInitialized = true;
                   	}
                }
            }
            IResourceProcessor iProcessor = null;
            // ContainsKey runs without the lock as a quick check, and the value itself is still
            // read under the lock.
            if (_processorsPool.ContainsKey(name))
            {
                lock (_poolSyncCtx)
                {
                    _processorsPool.TryGetValue(name, out iProcessor);
                }
            }
            if (iProcessor == null)
            {
                // Locked block
                lock (_poolSyncCtx)
                {
                    // Checked again under the lock because another thread may have created and
                    // added this processor after the first check.
                    if (_processorsPool.TryGetValue(name, out iProcessor))
                    {
                        return iProcessor;
                    }
                    // slow search
                    Type processorType = FindProcessor(name);
                    if (processorType == null)
                    {
                        throw new ArgumentException(string.Format("[Resource processor with name `{0}' not found! Check for platform implementation]", name));
                    }
                    // Activator needs a public parameterless constructor on the found type.
                    iProcessor = Activator.CreateInstance(processorType) as IResourceProcessor;
                    _processorsPool.Add(name, iProcessor);
                }
            }
            return iProcessor;
        }

        private static Type FindProcessor(string name)
        {
            // Searches only the platform assembly. Returns the first type whose attributes include
            // the requested name, or null when no type matches.
            Assembly platfromAssembly = _assemblyProvider.GetPlatformAssembly();
            return platfromAssembly.GetTypes()
                .Where(delegate(Type t)
                    {
                        return
                        t.GetCustomAttributes(typeof(ResourceProcessorAttribute), true)
                        .Select(a => (a as ResourceProcessorAttribute).Name)
                        .Any(n => n == name);
                    }).FirstOrDefault();
        }


        public string Name { get { return _name;} }

        /// <summary>
        /// Prefix for log entries; for example, a processor named thumb logs under
        /// ResourceProcessor[thumb].
        /// </summary>
        protected string Tag { get { return string.Format("ResourceProcessor[{0}]", _name); }}

        public void Prerender(IPrerenderable item)
        {
            string srcPath, dstPath;
            try
            {
                // The item decides, per processor name, whether it is ready. An item that is not
                // ready is logged and skipped like any other preparation failure.
                if (!item.IsReadyForPrerender(Name))
                {
                    throw new Exception("Prerenderable time is not ready for process");
                }

                // Rejects items whose type does not resolve to a binding module in the pool.
                DataBindings.DataBindingModule module = _modulesPool.ModuleForType(item.GetType());
                if (module == null)
                {
                    throw new NullReferenceException("Cannot find item module");
                }
                string pathRoot = _pathProvider.LocalPath;
                // The cache folder is created if it is missing, before any output path is built
                // under it.
                string cachePath = pathRoot + "/cache";
                _fileStore.EnsureFolderExists(cachePath);

                // Source names resolve against the local root, and output names resolve against
                // its cache subfolder.
                srcPath = _fileStore.PathCombine(pathRoot, item.GetSourceImageName(Name));
                dstPath = _fileStore.PathCombine(cachePath, item.GetPrerenderedImageName(Name));
            }
            catch (Exception e)
            {
                Log.Warning(Tag, string.Format("Failed to prepare resource[type={0}] to prerender: {1}", item.GetType().FullName, e.Message));
                return;
            }

            try
            {
                // Errors from Process are logged and swallowed, so a caller looping over many
                // items keeps going after one failure.
                this.Process(srcPath, dstPath, item.GetPreprenderArgs(Name));
            }
            catch (Exception e)
            {
                Log.Warning(Tag, string.Format("Failed to process resource: {0}\nIgnoring..", e.Message));
            }
        }
    }

}
