/*
 * Mutable width-and-height value type used for bitmap sizes. As a struct it is copied on
 * assignment, which is why BitmapUtils passes it by ref when it must be filled in. IsEmpty and the
 * static IsMpty both mean width and height are exactly zero, the same as Empty and
 * default(Dimension).
 */
namespace Events.Android.Utils
{
    public struct Dimension
    {
        public float Width;
        public float Height;

        public Dimension(float width, float height)
        {
            Width = width;
            Height = height;
        }

        public Dimension(Dimension source)
            : this(source.Width, source.Height)
        { 
        }

        public override string ToString()
        {
            return string.Format("[w={0}; h={1}]", this.Width, this.Height);
        }

        public Dimension Clone()
        {
            return new Dimension { Height = this.Height, Width = this.Width };
        }

        public static bool IsMpty(Dimension dim)
        {
            return (dim.Width == 0) && (dim.Height == 0);
        }

        public static readonly Dimension Empty = new Dimension(0, 0);

        public bool IsEmpty
        { 
            get { return (Height == 0) && (Width == 0); }
        }
    }
}
