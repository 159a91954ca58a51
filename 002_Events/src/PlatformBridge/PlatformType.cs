/*
 * Reports whether the app runs on Android or on iOS.
 */
namespace Events.PlatformBridge
{
    public enum PlatformType { Android,iOS }

    public interface IPlatformInfoService
    {
        PlatformType Platform { get; }
    }
}
