/*
 * Converts between pixels, density-independent pixels and physical lengths using the application's
 * display metrics, and reports the timetable's pixel height per minute. A shared instance is
 * created lazily through Instance. The Resources property caches the application resources under a
 * lock on first use.
 */
using System;
using Android.App;
using Android.Util;
using System.Threading;

namespace Events.Android.Controls
{
    public class DimensionCalculator : Events.Services.PPMProvider
    {        
        private static readonly Lazy<DimensionCalculator> instanceHolder = new Lazy<DimensionCalculator>(() => new DimensionCalculator(), LazyThreadSafetyMode.ExecutionAndPublication);
        /// <summary>
        /// Marked volatile and paired with the lock in Resources for double-checked initialization:
        /// the unlocked read returns once the field is set, and the locked recheck prevents a
        /// second assignment.
        /// </summary>
        private volatile global::Android.Content.Res.Resources _res;
        private readonly object _resInitCtx = new object();

        public DimensionCalculator()
        {            
        }
        
        public static DimensionCalculator Instance
        {
            get { return instanceHolder.Value; }
        }

        private global::Android.Content.Res.Resources Resources
        {
            get
            {
                if (_res != null)
                    return _res;

                lock (_resInitCtx)
                {
                    if (_res == null)
                    {
                        _res = Application.Context.Resources;
                    }
                }
                return _res;
            }
        }

        public int DpFromPixels(float pixel)
        {
            var metrics = Application.Context.Resources.DisplayMetrics;
			// Divides by the horizontal dpi relative to the default density: with Xdpi 320 and
			// DensityDefault 160, 100 pixels become 100 / 2 = 50.
			var dp = (int)Math.Round (pixel / (metrics.Xdpi / (float)DisplayMetrics.DensityDefault));
            return dp;
        }

        public float PixelsFromDP(float dp)
        {
            return TypedValue.ApplyDimension(ComplexUnitType.Dip, dp, Resources.DisplayMetrics);
        }

        public float PixelsFromCentimeters(float centimeters)
        {
            // Centimeters are passed as millimeters, so 2 cm is applied as 20 mm.
            return TypedValue.ApplyDimension(ComplexUnitType.Mm, centimeters * 10, Resources.DisplayMetrics);
        }

        /// <summary>
        /// -1 marks the value as not yet loaded; the field is static, so every instance shares one
        /// cached value.
        /// </summary>
        private static float PIM = -1.0f;

        public float DPInMinute
        {
            get { return DpFromPixels(PixelsInMinute); }
        }

        public float PixelsInMinute
        {
            get
            {
                if (PIM < 0)
                {
                    var pim = Application.Context.Resources.GetDimension(Resource.Dimension.TimetableItemHeight);
                    Log.Debug("DimensionCalculator", String.Format("DP in minute = {0}", pim));
                    // The dimension is truncated before caching, so 2.75 pixels is stored as 2.
                    PIM = (int)pim;
                }
                return PIM;
            }
        }

        public int HeaderHeight
        {
            get
            {
                return 0;
            }
        }
    }
}
