// Stand-in of Android.Renderscripts: scripts run as no-ops; an allocation copied to a bitmap leaves it as it was.
using System;
using Android.Content;
using Android.Graphics;

namespace Android.Renderscripts
{
    [Flags]
    public enum AllocationUsage
    {
        Script = 1,
        GraphicsTexture = 2,
    }

    public class BaseObj : Java.Lang.Object
    {
        public RenderScript RenderScript { get; internal set; }
    }

    public class RenderScript : Java.Lang.Object
    {
        public static RenderScript Create(Context ctx) { return new RenderScript(); }
    }

    public class Element : BaseObj
    {
        public static Element U8_4(RenderScript rs) { return new Element { RenderScript = rs }; }
    }

    public class Type : BaseObj
    {
        public int X { get; internal set; }
        public int Y { get; internal set; }
    }

    public class Allocation : BaseObj
    {
        public enum MipmapControl { MipmapNone = 0, MipmapFull = 1, MipmapOnSyncToTexture = 2 }

        public Type Type { get; private set; }

        /// <summary>
        /// Only the bitmap's width and height are used here, and the mipmap and usage arguments are
        /// ignored, whereas the platform call allocates memory with that usage and copies the
        /// bitmap's pixels into it.
        /// </summary>
        public static Allocation CreateFromBitmap(RenderScript rs, Bitmap b, MipmapControl mips, AllocationUsage usage)
        {
            return new Allocation { RenderScript = rs, Type = new Type { RenderScript = rs, X = b.Width, Y = b.Height } };
        }

        public static Allocation CreateTyped(RenderScript rs, Type type) { return new Allocation { RenderScript = rs, Type = type }; }
        public void CopyTo(Bitmap b) { }
    }

    public class Script : BaseObj { }

    public class ScriptIntrinsic : Script { }

    public sealed class ScriptIntrinsicBlur : ScriptIntrinsic
    {
        public static ScriptIntrinsicBlur Create(RenderScript rs, Element e) { return new ScriptIntrinsicBlur { RenderScript = rs }; }
        public void SetInput(Allocation ain) { }
        public void SetRadius(float radius) { }
        public void ForEach(Allocation aout) { }
    }

    public sealed class ScriptIntrinsicColorMatrix : ScriptIntrinsic
    {
        public static ScriptIntrinsicColorMatrix Create(RenderScript rs, Element e) { return new ScriptIntrinsicColorMatrix { RenderScript = rs }; }
        public void SetColorMatrix(Matrix4f m) { }
        public void ForEach(Allocation ain, Allocation aout) { }
    }

    public class Matrix4f : Java.Lang.Object
    {
        public Matrix4f() { Array = new float[16]; }
        public Matrix4f(float[] dataArray) { Array = dataArray; }

        public float[] Array { get; private set; }
    }
}
