// Stand-in of Android.Graphics: colours and geometry as plain values; Bitmap keeps its size; Canvas and Paint keep what they are given and draw nothing.
using System;
using System.IO;
using Android.Content.Res;
using Android.Runtime;

namespace Android.Graphics
{
    public struct Color
    {
        private int _argb;

        public Color(int argb) { _argb = argb; }
        public Color(int r, int g, int b) : this(r, g, b, 255) { }
        public Color(int r, int g, int b, int a) { _argb = ((a & 255) << 24) | ((r & 255) << 16) | ((g & 255) << 8) | (b & 255); }

        public byte A { get { return (byte)((_argb >> 24) & 255); } set { this = new Color(R, G, B, value); } }
        public byte R { get { return (byte)((_argb >> 16) & 255); } set { this = new Color(value, G, B, A); } }
        public byte G { get { return (byte)((_argb >> 8) & 255); } set { this = new Color(R, value, B, A); } }
        public byte B { get { return (byte)(_argb & 255); } set { this = new Color(R, G, value, A); } }

        public int ToArgb() { return _argb; }
        public static implicit operator int(Color c) { return c._argb; }
        public static bool operator ==(Color a, Color b) { return a._argb == b._argb; }
        public static bool operator !=(Color a, Color b) { return a._argb != b._argb; }
        public override bool Equals(object obj) { return obj is Color && ((Color)obj)._argb == _argb; }
        public override int GetHashCode() { return _argb; }
        public override string ToString() { return "#" + _argb.ToString("X8"); }

        public static Color Argb(int alpha, int red, int green, int blue) { return new Color(red, green, blue, alpha); }
        public static Color Rgb(int red, int green, int blue) { return new Color(red, green, blue); }

        public static Color ParseColor(string colorString)
        {
            // Only "#RRGGBB" and "#AARRGGBB" are accepted, where Android's parseColor also takes a
            // fixed list of colour names such as "red" or "gray".
            if (string.IsNullOrEmpty(colorString) || colorString[0] != '#')
                throw new ArgumentException("Unknown color");
            var value = Convert.ToUInt32(colorString.Substring(1), 16);
            if (colorString.Length == 7)
                value |= 0xff000000;
            else if (colorString.Length != 9)
                throw new ArgumentException("Unknown color");
            return new Color(unchecked((int)value));
        }

        public static Color Black { get { return new Color(unchecked((int)0xff000000)); } }
        public static Color White { get { return new Color(unchecked((int)0xffffffff)); } }
        public static Color Transparent { get { return new Color(0); } }
        public static Color Gray { get { return new Color(unchecked((int)0xff888888)); } }
        public static Color LightGray { get { return new Color(unchecked((int)0xffcccccc)); } }
        public static Color LightSkyBlue { get { return new Color(unchecked((int)0xff87cefa)); } }
    }

    public class Rect : Java.Lang.Object
    {
        public Rect() { }
        public Rect(int left, int top, int right, int bottom) { Set(left, top, right, bottom); }
        public Rect(Rect r) { Set(r.Left, r.Top, r.Right, r.Bottom); }

        public int Left { get; set; }
        public int Top { get; set; }
        public int Right { get; set; }
        public int Bottom { get; set; }

        public int Width() { return Right - Left; }
        public int Height() { return Bottom - Top; }
        public bool IsEmpty { get { return Left >= Right || Top >= Bottom; } }
        public void Set(int left, int top, int right, int bottom) { Left = left; Top = top; Right = right; Bottom = bottom; }
        public bool Contains(int x, int y) { return x >= Left && x < Right && y >= Top && y < Bottom; }
        public static bool Intersects(Rect a, Rect b) { return a.Left < b.Right && b.Left < a.Right && a.Top < b.Bottom && b.Top < a.Bottom; }
        public bool Intersects(int left, int top, int right, int bottom) { return Left < right && left < Right && Top < bottom && top < Bottom; }
        public override string ToString() { return "Rect(" + Left + ", " + Top + " - " + Right + ", " + Bottom + ")"; }
    }

    public class RectF : Java.Lang.Object
    {
        public RectF() { }
        public RectF(float left, float top, float right, float bottom) { Left = left; Top = top; Right = right; Bottom = bottom; }
        public RectF(Rect r) : this(r.Left, r.Top, r.Right, r.Bottom) { }

        public float Left { get; set; }
        public float Top { get; set; }
        public float Right { get; set; }
        public float Bottom { get; set; }

        public float Width() { return Right - Left; }
        public float Height() { return Bottom - Top; }
        public void Set(float left, float top, float right, float bottom) { Left = left; Top = top; Right = right; Bottom = bottom; }
        public bool Contains(float x, float y) { return x >= Left && x < Right && y >= Top && y < Bottom; }
    }

    public class Point : Java.Lang.Object
    {
        public Point() { }
        public Point(int x, int y) { X = x; Y = y; }

        public int X { get; set; }
        public int Y { get; set; }
        public void Set(int x, int y) { X = x; Y = y; }
    }

    public class PointF : Java.Lang.Object
    {
        public PointF() { }
        public PointF(float x, float y) { X = x; Y = y; }

        public float X { get; set; }
        public float Y { get; set; }
        public void Set(float x, float y) { X = x; Y = y; }
    }

    public class Path : Java.Lang.Object
    {
        public void MoveTo(float x, float y) { }
        public void LineTo(float x, float y) { }
        public void Close() { }
        public void QuadTo(float x1, float y1, float x2, float y2) { }
    }

    public enum TypefaceStyle
    {
        Normal = 0,
        Bold = 1,
        Italic = 2,
        BoldItalic = 3,
    }

    public class Typeface : Java.Lang.Object
    {
        private Typeface(string name, TypefaceStyle style) { Name = name; Style = style; }

        public string Name { get; private set; }
        public TypefaceStyle Style { get; private set; }

        public static readonly Typeface Default = new Typeface("sans-serif", TypefaceStyle.Normal);

        /// <summary>
        /// The asset is never opened, so a missing path still gives a Typeface, where Android
        /// throws.
        /// </summary>
        public static Typeface CreateFromAsset(AssetManager mgr, string path) { return new Typeface(path, TypefaceStyle.Normal); }
        public static Typeface Create(string familyName, TypefaceStyle style) { return new Typeface(familyName, style); }
        public static Typeface Create(Typeface family, TypefaceStyle style) { return new Typeface(family == null ? "sans-serif" : family.Name, style); }
    }

    public class PorterDuff : Java.Lang.Object
    {
        public enum Mode { Clear = 0, Src = 1, Dst = 2, SrcOver = 3, DstOver = 4, SrcIn = 5, DstIn = 6, SrcOut = 7, DstOut = 8, SrcAtop = 9, DstAtop = 10, Xor = 11, Multiply = 13, Screen = 14 }
    }

    public class ColorFilter : Java.Lang.Object { }

    public class PorterDuffColorFilter : ColorFilter
    {
        public PorterDuffColorFilter(Color color, PorterDuff.Mode mode) { Color = color; Mode = mode; }
        public Color Color { get; private set; }
        public PorterDuff.Mode Mode { get; private set; }
    }

    public class PathEffect : Java.Lang.Object { }

    public class DashPathEffect : PathEffect
    {
        public DashPathEffect(float[] intervals, float phase) { Intervals = intervals; Phase = phase; }
        public float[] Intervals { get; private set; }
        public float Phase { get; private set; }
    }

    public class Paint : Java.Lang.Object
    {
        public enum Style { Fill = 0, Stroke = 1, FillAndStroke = 2 }

        public Paint() { TextSize = 12; }
        /// <summary>
        /// Copies only Color, TextSize and Typeface, where Android copies every attribute.
        /// </summary>
        public Paint(Paint paint) : this() { Color = paint.Color; TextSize = paint.TextSize; Typeface = paint.Typeface; }

        public Color Color { get; set; }
        public float TextSize { get; set; }
        public Typeface Typeface { get; private set; }
        public bool UnderlineText { get; set; }
        public float StrokeWidth { get; set; }
        /// <summary>
        /// Kept apart from Color here, where Android's alpha is the alpha byte of the paint colour,
        /// so setting either changes the other.
        /// </summary>
        public int Alpha { get; set; } = 255;
        public ColorFilter ColorFilter { get; private set; }
        public PathEffect PathEffect { get; private set; }
        public int[] DrawableState { get; set; }

        public void SetStyle(Style style) { CurrentStyle = style; }
        public Style CurrentStyle { get; private set; }
        public Typeface SetTypeface(Typeface typeface) { Typeface = typeface; return typeface; }
        public PathEffect SetPathEffect(PathEffect effect) { PathEffect = effect; return effect; }
        public ColorFilter SetColorFilter(ColorFilter filter) { ColorFilter = filter; return filter; }
        /// <summary>
        /// Every character counts as half of TextSize, so "abc" at size 12 measures 18, where
        /// Android measures the glyphs of the typeface.
        /// </summary>
        public float MeasureText(string text) { return text == null ? 0 : text.Length * TextSize * 0.5f; }
        public float MeasureText(string text, int start, int end) { return (end - start) * TextSize * 0.5f; }
        /// <summary>
        /// Android's bounds sit relative to the baseline, so top is usually negative; here they
        /// span 0,0 to the measured width and TextSize.
        /// </summary>
        public void GetTextBounds(string text, int start, int end, Rect bounds) { bounds.Set(0, 0, (int)MeasureText(text, start, end), (int)TextSize); }
    }

    public class Canvas : Java.Lang.Object
    {
        private int _saveCount;

        public Canvas() { }
        public Canvas(Bitmap bitmap) { Bitmap = bitmap; }

        public Bitmap Bitmap { get; private set; }
        public int Width { get { return Bitmap == null ? 0 : Bitmap.Width; } }
        public int Height { get { return Bitmap == null ? 0 : Bitmap.Height; } }

        public int Save() { return ++_saveCount; }
        public void Restore() { _saveCount--; }
        public void Translate(float dx, float dy) { }
        public void Rotate(float degrees) { }
        public void Rotate(float degrees, float px, float py) { }
        public void Scale(float sx, float sy) { }
        /// <summary>
        /// Always true, where Android returns false once the resulting clip is empty.
        /// </summary>
        public bool ClipRect(Rect rect) { return true; }
        public bool ClipRect(RectF rect) { return true; }
        public bool ClipRect(int left, int top, int right, int bottom) { return true; }
        public bool ClipRect(float left, float top, float right, float bottom) { return true; }
        public void DrawPaint(Paint paint) { }
        public void DrawText(string text, float x, float y, Paint paint) { }
        public void DrawText(string text, int start, int end, float x, float y, Paint paint) { }
        public void DrawLine(float startX, float startY, float stopX, float stopY, Paint paint) { }
        public void DrawPath(Path path, Paint paint) { }
    }

    public sealed class Bitmap : Java.Lang.Object
    {
        public enum Config { Alpha8 = 1, Rgb565 = 3, Argb4444 = 4, Argb8888 = 5 }
        public enum CompressFormat { Jpeg = 0, Png = 1, Webp = 2 }

        private Bitmap(int width, int height, Config config, byte[] data)
        {
            // Every bitmap starts mutable here, where Android decodes immutable bitmaps unless
            // Options.InMutable is set.
            Width = width; Height = height; BitmapConfig = config; Data = data; IsMutable = true;
        }

        public int Width { get; private set; }
        public int Height { get; private set; }
        public Config BitmapConfig { get; private set; }
        public Config GetConfig() { return BitmapConfig; }
        public byte[] Data { get; private set; }
        public bool IsRecycled { get; private set; }
        public bool IsMutable { get; private set; }
        public int RowBytes { get { return Width * (BitmapConfig == Config.Argb8888 ? 4 : BitmapConfig == Config.Alpha8 ? 1 : 2); } }
        public int ByteCount { get { return RowBytes * Height; } }
        public int AllocationByteCount { get { return ByteCount; } }
        public int Density { get; set; }

        public void Recycle() { IsRecycled = true; }

        /// <summary>
        /// Writes the stored bytes unchanged, ignoring format and quality, and returns false when
        /// none are stored; Android encodes the pixels in the requested format.
        /// </summary>
        public bool Compress(CompressFormat format, int quality, Stream stream)
        {
            if (Data != null)
                stream.Write(Data, 0, Data.Length);
            return Data != null;
        }

        public static Bitmap CreateBitmap(int width, int height, Config config) { return new Bitmap(width, height, config, null); }
        public static Bitmap CreateBitmap(Bitmap source) { return new Bitmap(source.Width, source.Height, source.BitmapConfig, source.Data); }
        public static Bitmap CreateBitmap(Bitmap source, int x, int y, int width, int height) { return new Bitmap(width, height, source.BitmapConfig, null); }
        public static Bitmap CreateScaledBitmap(Bitmap src, int dstWidth, int dstHeight, bool filter) { return new Bitmap(dstWidth, dstHeight, src.BitmapConfig, src.Data); }

        internal static Bitmap FromBytes(byte[] data, BitmapFactory.Options options)
        {
            int width = 1, height = 1;
            ReadSize(data, ref width, ref height);
            // The sample size divides exactly, so 3 turns 300 into 100, where Android rounds the
            // sample size down to a power of two.
            var sample = options != null && options.InSampleSize > 1 ? options.InSampleSize : 1;
            if (options != null)
            {
                options.OutWidth = width / sample;
                options.OutHeight = height / sample;
                if (options.InJustDecodeBounds)
                    return null;
            }
            // Unrecognised bytes still give a 1 by 1 bitmap, where Android returns null for data
            // it cannot decode.
            return new Bitmap(Math.Max(1, width / sample), Math.Max(1, height / sample), options != null ? options.InPreferredConfig : Config.Argb8888, data);
        }

        private static void ReadSize(byte[] d, ref int width, ref int height)
        {
            if (d.Length > 24 && d[0] == 0x89 && d[1] == 'P' && d[2] == 'N' && d[3] == 'G')
            {
                width = (d[16] << 24) | (d[17] << 16) | (d[18] << 8) | d[19];
                height = (d[20] << 24) | (d[21] << 16) | (d[22] << 8) | d[23];
                return;
            }
            for (var i = 2; d.Length > 4 && d[0] == 0xff && d[1] == 0xd8 && i + 9 < d.Length;)
            {
                if (d[i] != 0xff) return;
                var marker = d[i + 1];
                if (marker >= 0xc0 && marker <= 0xc3)
                {
                    height = (d[i + 5] << 8) | d[i + 6];
                    width = (d[i + 7] << 8) | d[i + 8];
                    return;
                }
                i += 2 + ((d[i + 2] << 8) | d[i + 3]);
            }
        }
    }

    public static class BitmapFactory
    {
        public class Options : Java.Lang.Object
        {
            public bool InJustDecodeBounds { get; set; }
            public int InSampleSize { get; set; }
            public int OutWidth { get; set; }
            public int OutHeight { get; set; }
            public bool InMutable { get; set; }
            public Bitmap InBitmap { get; set; }
            public Bitmap.Config InPreferredConfig { get; set; } = Bitmap.Config.Argb8888;
        }

        public static Bitmap DecodeStream(Stream stream) { return DecodeStream(stream, null, null); }

        public static Bitmap DecodeStream(Stream stream, Rect outPadding, Options opts)
        {
            if (stream == null)
                return null;
            var buffer = new MemoryStream();
            stream.CopyTo(buffer);
            return Bitmap.FromBytes(buffer.ToArray(), opts);
        }

        public static Bitmap DecodeFile(string pathName) { return DecodeFile(pathName, null); }

        public static Bitmap DecodeFile(string pathName, Options opts)
        {
            return File.Exists(pathName) ? Bitmap.FromBytes(File.ReadAllBytes(pathName), opts) : null;
        }

        public static Bitmap DecodeResource(Resources res, int id) { return DecodeResource(res, id, null); }

        public static Bitmap DecodeResource(Resources res, int id, Options opts)
        {
            // Ignores res and id and reports 1 by 1, where Android decodes the resource image and
            // scales it for density.
            if (opts != null && opts.InJustDecodeBounds)
            {
                opts.OutWidth = 1; opts.OutHeight = 1;
                return null;
            }
            return Bitmap.CreateBitmap(1, 1, Bitmap.Config.Argb8888);
        }
    }
}
