/*
 * Pairs an integer with display resources so it can be scaled by screen density.
 */
using Android.Content.Res;

namespace Events.Android.Controls.PullToRefresh
{
    public class Pixel
    {
        private readonly Resources _resources;
        private readonly int _value;

        public Pixel (int value, Resources resources)
        {
            _value = value;
            _resources = resources;
        }

        public float ToDp ()
        {
            // The 0.5 is added but the result stays a float, so 10 at density 2.0 gives 20.5.
            return _value * _resources.DisplayMetrics.Density + 0.5f;
        }
    }
}
