/*
 * Decodes an image resource into a drawable in two passes. The first decode reads only the bounds,
 * to learn the source size and pick a sample size; the second is a full decode that may reuse a
 * bitmap from the images cache's reusable set. PrepareBitmapOptions builds the decode options and,
 * when no target size was requested, fills the Dimension passed by ref with the source size.
 * GetScaledIfPossible scales the decoded bitmap when ScaleCalculator reports a non-empty size,
 * offers the unscaled original back to the reusable set, and wraps the result in a
 * ManagedBitmapDrawable.
 */
using System;
using Android.Graphics;
using Android.Graphics.Drawables;
using Events.Android.Utils.Images;
using Android.Views;
using Android.Widget;

namespace Events.Android.Utils
{
    public static class BitmapUtils
    {
        public delegate void DrawableLoaded(BitmapDrawable drawable);

        /// <summary>
        /// A null resource returns null. The resource is opened once per decode pass, so Open must
        /// return a fresh stream on every call. If decoding fails, decoded stays null and
        /// GetScaledIfPossible throws ArgumentNullException.
        /// </summary>
        public static BitmapDrawable DecodeBitmap(IResource resource, int width, int height)
        {
            if (resource == null)
            {
                return null;
            }

            // An all-zero dim means keep the source size; PrepareBitmapOptions then overwrites it
            // through ref.
            var dim = new Dimension(width, height);

            using (BitmapFactory.Options options = PrepareBitmapOptions(resource, ref dim))
            {
                Bitmap decoded = null;
                using (var stream = resource.Open())
                {
                    decoded = BitmapFactory.DecodeStream(stream, null, options);
                }
                    
                return GetScaledIfPossible(decoded, dim);
            }
        }

        private static BitmapFactory.Options PrepareBitmapOptions(IResource resource, ref Dimension dim)
        {
            BitmapFactory.Options options;
            options = new BitmapFactory.Options
            {
                InJustDecodeBounds = true
            };
            using (var stream = resource.Open())
            {
                BitmapFactory.DecodeStream(stream, null, options);
            }
            // With no target size the sample size is 1, meaning full resolution. Otherwise
            // ScaleCalculator picks it from the bounds now held in OutWidth and OutHeight.
            options.InSampleSize = dim.IsEmpty ? 
                1 :       
                ScaleCalculator.CalculateInSampleSize(options, dim);
            options.InJustDecodeBounds = false;

            // This runs after InJustDecodeBounds is cleared, but OutWidth still holds the source
            // width from the first pass, and the reuse check compares a candidate against it.
            AddInBitmapOptions(options);

            // Example: an 800x600 source with dim 0x0 leaves with dim 800x600, so
            // GetScaledIfPossible receives the source size as its target.
            if (dim.IsEmpty)
            {
                dim.Height = options.OutHeight;
                dim.Width = options.OutWidth;
            }
                
            return options;
        }
            
        private static BitmapDrawable GetScaledIfPossible(Bitmap source, Dimension dim)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }
            // default(Dimension) is 0x0, the same value that IsEmpty detects.
            if (dim.Equals(default(Dimension)))
            {
                throw new ArgumentNullException("dim");
            }

            // ScaleBitmap returns null when ScaledDimensions yields an all-zero size. The original
            // goes to the reusable set only when a scaled copy exists, and the drawable wraps
            // whichever bitmap is kept.
            var scaledBitmap = ScaleBitmap(source, dim);
            if (scaledBitmap != null)
            {
                ImagesCache.Instance.AddBitmapToReusableSet(source);
            }
            var bitmapDrawable = new ManagedBitmapDrawable(scaledBitmap ?? source);
            return bitmapDrawable;
        }

        private static Bitmap ScaleBitmap(Bitmap source, Dimension dimension)
        {
            var scaled = ScaleCalculator.ScaledDimensions(source, dimension);
            return Dimension.IsMpty(scaled) ? null : 
                Bitmap.CreateScaledBitmap(source, (int)scaled.Width, (int)scaled.Height, true);
        }

        private static void AddInBitmapOptions(BitmapFactory.Options options)
        {
            // inBitmap only works with mutable bitmaps, so force the decoder to
            // return mutable bitmaps.
            options.InMutable = true;

            // Try to find a bitmap to use for inBitmap.
            var inBitmap = ImagesCache.Instance.GetBitmapFromReusableSet(options);
            // A candidate narrower than the source width, or any candidate when OutWidth is not
            // positive, is recycled and disposed instead of reused.
            if (inBitmap != null && options.OutWidth > 0 && inBitmap.Width >= options.OutWidth)
            {
                // If a suitable bitmap has been found, set it as the value of
                // inBitmap.
                options.InBitmap = inBitmap;
            }
            else if (inBitmap != null)
            {
                inBitmap.Recycle();
                inBitmap.Dispose();
            }
        }

        private static object _lock = new object();
    }
}
