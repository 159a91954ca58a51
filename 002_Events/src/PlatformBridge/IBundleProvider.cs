/*
 * Opens a named bundle item as a stream, or checks that it exists.
 */
using System.IO;

namespace Events.PlatformBridge
{
    public interface IBundleProvider
    {
        Stream OpenBundleItem(string name);

        bool CheckExists(string name);
    }
}
