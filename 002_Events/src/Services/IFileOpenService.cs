using Cirrious.MvvmCross.Plugins.File;
using Events.Domain.Entities;
using Events.PlatformBridge;

namespace Events.Services
{
    /// <summary>
    /// Cross part for opening files
    /// </summary>
    public interface IFileOpenService
    {
        /// <summary>
        /// Opens a file given its full path.
        /// </summary>
        void OpenFile(string fullPath);
    }
}
