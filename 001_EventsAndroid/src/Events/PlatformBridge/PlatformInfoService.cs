/*
 * Reports Android as the platform, registered through the Implementation attribute with the
 * LazyShared scope.
 */
using Events.IOC;

namespace Events.PlatformBridge
{
    [Implementation(Scope = IOC.Scope.LazyShared)]
    internal class PlatformInfoService : IPlatformInfoService
    {
        PlatformType IPlatformInfoService.Platform
        {
            get { return PlatformType.Android; }
        }
    }
}
