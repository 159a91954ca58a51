/*
 * Maps a 0–255 channel byte to 0–1; 128 gives about 0.502.
 */
using Android.Graphics;

namespace Events.Android
{
    namespace ResourceProcessorImpl
    {
        internal static class __ColorExt
        {
            public static float ToFloatColor(this byte c) { return c / 255f; }
        }
    }
}
