/*
 * Treats the device as slow when the VM's maximum heap is at most 60 MiB (62,914,560 bytes), read
 * from Runtime.MaxMemory on each access.
 */
using Android.Webkit;
using Java.Lang;

namespace Events.Android.Utils
{
    public static class DeviceUtils
    {
        private const int LowMemoryThreshold = 60 * 1024 * 1024;

        public static bool IsDeviceSlow
        {
            get
            {
                return Runtime.GetRuntime().MaxMemory() <= LowMemoryThreshold;
            }
        }
    }
}
