/*
 * Registered under the "blur" key, this processor blurs a bitmap with RenderScript's blur
 * intrinsic. It resolves the application context from the current top activity on first use and
 * caches it, and each blur creates its own RenderScript objects from that context and disposes
 * them before returning.
 */
using System;
using Android.Content;
using Android.Graphics;
using Android.Renderscripts;
using Cirrious.CrossCore;
using Cirrious.CrossCore.Droid.Platform;
using Events.Data.Process.Images;

namespace Events.Android
{
    namespace ResourceProcessorImpl
    {
        [ResourceProcessor("blur")]
        public sealed class BlurProcessor : ResourceProcessor
        {
            public const float BlurFactor = 14f;
            private Context _context;

            public BlurProcessor() { }

            private Context Context
            {
                get
                {
                    if (_context == null)
                    {
                        // Only the application context is cached, not the activity, so the cached
                        // value is still usable after that activity goes away; a top activity must
                        // exist the first time this runs.
                        _context = Mvx.Resolve<IMvxAndroidCurrentTopActivity>().Activity.ApplicationContext;
                    }
                    return _context;
                }
            }

            protected override void Process(string srcPath, string dstPath, params object[] args)
            {

            }

            private Bitmap ApplyBlurToBitmap(Bitmap src, float radius)
            {
                if (src == null)
                {
                    throw new NullReferenceException("src bitmap is null");
                }

                // The blurred pixels are copied into the bitmap returned here, and that bitmap is
                // the result.
                var outBitmap = Bitmap.CreateBitmap(src);

                // Element.U8_4 means four 8-bit channels per pixel, so the input is expected as
                // ARGB_8888; all four objects are disposed on leaving the block, after the copy
                // into outBitmap.
                using (var renderScript = RenderScript.Create(Context))
                using (var input = Allocation.CreateFromBitmap(renderScript, src, Allocation.MipmapControl.MipmapFull, AllocationUsage.Script))
                using (var output = Allocation.CreateTyped(renderScript, input.Type))
                using (var blurScript = ScriptIntrinsicBlur.Create(renderScript, Element.U8_4(renderScript)))
                {
                    blurScript.SetInput(input);
                    // RenderScript's blur accepts radii above 0 and up to 25; values outside that
                    // range make this call throw.
                    blurScript.SetRadius(radius);
                    // SetInput must come before this call, since ForEach reads the input set on
                    // the script.
                    blurScript.ForEach(output);
                    output.CopyTo(outBitmap);
                    return outBitmap;
                }
            }
        }
    }
}
