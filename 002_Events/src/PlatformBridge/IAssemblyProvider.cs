using System.Reflection;

namespace Events.PlatformBridge
{
    /// <summary>
    /// Cross assembly getter
    /// </summary>
    public interface IAssemblyProvider
    {
        /// <summary>
        /// Returns the platform-specific assembly.
        /// </summary>
        Assembly GetPlatformAssembly();
    }
}
