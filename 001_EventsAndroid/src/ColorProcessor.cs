/*
 * Registered under the "color" key, this processor tints a bitmap by scaling each channel through
 * RenderScript's color matrix intrinsic. CreateColorMatrix turns a color into a diagonal matrix of
 * channel fractions, and ApplyColorToBitmap runs that matrix over the bitmap. RenderScript is
 * created from the application context, which is resolved from the current top activity on first
 * use and then cached.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using Android.Content;
using Android.Graphics;
using Android.Renderscripts;
using Cirrious.CrossCore;
using Cirrious.CrossCore.Droid.Platform;
using Events.Data.Process.Images;
using Events.Android.Utils;
using Events.Services;

namespace Events.Android
{
    namespace ResourceProcessorImpl
    {
        [ResourceProcessor("color")]
        public sealed class ColorProcessor : ResourceProcessor
        {
            private Context _context;
            /// <summary>
            /// Counting semaphore that admits at most three holders at once.
            /// </summary>
            private Semaphore _processSemaphore = new Semaphore(3, 3);

            public ColorProcessor() { }

            private Context Context
            {
                get
                {
                    if (_context == null)
                    {
                        _context = Mvx.Resolve<IMvxAndroidCurrentTopActivity>().Activity.ApplicationContext;
                    }
                    return _context;
                }
            }

            protected override void Process(string srcPath, string dstPath, params object[] args)
            {
            }

            private Bitmap ApplyColorToBitmap(Bitmap src, Color color)
            {
                if (src == null)
                {
                    throw new NullReferenceException("src bitmap");
                }

                var outBitmap = Bitmap.CreateBitmap(src);

                using (var renderScript = RenderScript.Create(Context))
                using (var input = Allocation.CreateFromBitmap(renderScript, src, Allocation.MipmapControl.MipmapFull, AllocationUsage.Script))
                using (var output = Allocation.CreateTyped(renderScript, input.Type))
                using (var colorScript = ScriptIntrinsicColorMatrix.Create(renderScript, Element.U8_4(renderScript)))
                {
                    // For the color (A255, R255, G128, B0), the factors are 1, about 0.502, 0 and
                    // 1, so a white pixel becomes about (255, 128, 0) with alpha unchanged.
                    var matrix = CreateColorMatrix(color);
                    colorScript.SetColorMatrix(matrix);
                    // Unlike the blur intrinsic, the color matrix script takes its input directly
                    // in ForEach.
                    colorScript.ForEach(input, output);
                    output.CopyTo(outBitmap);
                    return outBitmap;
                }
            }

            private static Matrix4f CreateColorMatrix(Color color)
            {
                var tag = typeof(ColorProcessor).Name;
                // The HSV value is used here only to write it to the debug log.
                var hsv = color.ToRgbSet().ToHsv();

                Log.Debug(tag, hsv.ToString());

                float r = color.R.ToFloatColor();
                float g = color.G.ToFloatColor();
                float b = color.B.ToFloatColor();
                float a = color.A.ToFloatColor();

                // The nonzero entries lie only on the diagonal, so each output channel is its own
                // input scaled by one factor, with no mixing between channels and no offset.
                var matrix = new Matrix4f(new[]{
                    r, 0.0f, 0.0f, 0.0f,
                    0.0f, g, 0.0f, 0.0f,
                    0.0f, 0.0f, b, 0.0f,
                    0.0f, 0.0f, 0.0f, a,
                });

                return matrix;
            }
        }
    }
}
