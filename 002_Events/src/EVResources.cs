/*
 * Resolves file names to paths under an EVContext's Root and wraps them as LocalResource objects
 * backed by IMvxFileStore. Every GetResource(context) call and every read of the two static
 * properties creates a new EVResources and resolves the file store from Mvx. LocalResource passes
 * existence checks, deletion and writes straight to the file store. Open reads the whole file into
 * memory.
 */
namespace Events
{
    using System.IO;
    using Cirrious.CrossCore;
    using Cirrious.MvvmCross.Plugins.File;
    using Events.EVResource;

    public sealed class EVResources
    {
        private readonly IMvxFileStore _fileStore;
        private readonly EVContext _context;

        private EVResources(EVContext context)
        {
            _context = context;
            _fileStore = Mvx.Resolve<IMvxFileStore>();
        }

        public static EVResources GetResource(EVContext context)
        {
            return new EVResources(context);
        }

        public static EVResources CurrentConferenceResources
        {
            get
            {
                // The current conference's Context is cast to EVContext. Any other type throws
                // InvalidCastException.
                return GetResource((EVContext)Mvx.Resolve<IConferenceManager>().CurrentConferece.Context);
            }
        }

        public static EVResources ApplicationResources
        {
            get
            {
                return GetResource(App.Context);
            }
        }

        /// <summary>
        /// The name is combined with the context Root. For example, Root "conf1" and "logo.png"
        /// give the store's combination of the two.
        /// </summary>
        public string GetFullPath(string fileName)
        {
            return _fileStore.PathCombine(_context.Root, fileName);
        }

        /// <summary>
        /// The resource holds the full path, so its Name is already rooted.
        /// </summary>
        public LocalResource GetResource(string name)
        {
            return new LocalResource(GetFullPath(name), _fileStore);
        }

        public sealed class LocalResource : IResource
        {
            private readonly string _name;
            private readonly IMvxFileStore _fileStore;

            public LocalResource(string name, IMvxFileStore fileStore)
            {
                _name = name;
                _fileStore = fileStore;
            }

            public string Name
            {
                get { return _name; }
            }

            public bool Exists
            {
                get { return _fileStore.Exists(_name); }
            }

            public void Delete()
            {
                _fileStore.DeleteFile(_name);
            }

            /// <summary>
            /// The whole file is copied into a MemoryStream that is rewound to position 0 before it
            /// is returned. The caller owns the stream and disposes it. Null is returned when
            /// TryReadBinaryFile returns false.
            /// </summary>
            public Stream Open()
            {
                MemoryStream result = new MemoryStream();
                if (_fileStore.TryReadBinaryFile(_name, s =>
                    {
                        s.CopyTo(result);
                        return true;
                    }))
                {
                    result.Position = 0;
                    return result;
                }
                return null;
            }

            public void WriteToResource(byte[] data)
            {
                _fileStore.WriteFile(_name, data);
            }

            /// <summary>
            /// The explicit interface member gives the same answer as the public Exists.
            /// </summary>
            bool IResource.Exists
            {
                get { return _fileStore.Exists(_name); }
            }

            public override string ToString()
            {
                return string.Format("[LocalResource: Path={0}]", _name);
            }
        }
    }
}
