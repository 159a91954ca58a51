/*
 * Converts colours between RGB and HSV with sector-based formulas, and wraps the out-parameter
 * routines in small value structs and extension methods. RGBtoHSV sets V to the largest component
 * on the input's own scale, S to a 0–1 ratio and H to degrees. HSVtoRGB takes H in degrees and
 * returns components on V's scale. ToRgbSet passes Android channel values (0–255) through
 * unchanged, so V comes out in 0–255 while S stays in 0–1.
 */
using System;
using System.Linq;

namespace Events.Android.Utils
{
    public static class ColorUtils
    {
        public struct RgbSet
        {
            public override string ToString()
            {
                return string.Format("[RgbSet: {0}, {1}, {2}]", R, G, B);
            }

            public float R;
            public float G;
            public float B;
        }

        public struct HsvSet
        {
            public override string ToString()
            {
                return string.Format("[HsvSet: {0}, {1}, {2}]", H, S, V);
            }

            public float H;
            public float S;
            public float V;
        }

        /// <summary>
        /// Example: (255, 0, 0) gives max 255, min 0 and delta 255, so v = 255 and s = 1; since r
        /// is the max, h = (0 - 0) / 255 * 60 = 0. For (0, 0, 255), h = (4 + 0) * 60 = 240.
        /// </summary>
        public static void RGBtoHSV(float r, float g, float b,
            out float h, out float s, out float v)
        {
            float min = new[] { r, g, b }.Min();
            float max = new[] { r, g, b }.Max();

            v = max;    // v
            float delta = max - min;

            if (max != 0)
            {
                s = delta / max;        // s
            }
            else
            {
            // r = g = b = 0        // s = 0, v is undefined
                s = 0;
                // Black returns h = -1 as a marker. HSVtoRGB ignores H when S is 0, so converting
                // black back still yields black.
                h = -1;
                return;
            }
            if (r == max)
            {
                h = (g - b) / delta;        // between yellow & magenta
            }
            else if (g == max)
            {
                h = 2 + (b - r) / delta;    // between cyan & yellow
            }
            else
            {
                h = 4 + (r - g) / delta;    // between magenta & cyan
            }
            h *= 60;                // degrees
            // When red is the max and b > g the hue is negative, so adding 360 moves it into the
            // upper range; for example -60 becomes 300.
            if (h < 0)
            {
                h += 360;
            }
        }

        /// <summary>
        /// Example: h = 120, s = 1 and v = 1 give h = 2, i = 2, f = 0, p = 0 and t = 0, so r = 0, g
        /// = 1 and b = 0, which is green.
        /// </summary>
        public static void HSVtoRGB(float h, float s, float v,
            out float r, out float g, out float b)
        {
            if (s == 0)
            {
                // achromatic (grey)
                r = v;
                g = v;
                b = v;
                return;
            }

            h /= 60;            // sector 0 to 5

            // i picks the 60-degree sector and f is the position inside it. p is the fixed low
            // component, q falls and t rises across the sector; the switch assigns them to r, g
            // and b.
            var i = (int)Math.Floor(h);       
            float f = h - i;         
            float p = v * (1 - s);       
            float q = v * (1 - s * f);    
            float t = v * (1 - s * (1 - f)); 
            switch (i)
            {
                case 0:
                    r = v;
                    g = t;
                    b = p;
                    break;
                case 1:
                    r = q;
                    g = v;
                    b = p;
                    break;
                case 2:
                    r = p;
                    g = v;
                    b = t;
                    break;

                case 3:
                    r = p;
                    g = q;
                    b = v;
                    break;
                case 4:
                    r = t;
                    g = p;
                    b = v;
                    break;
                // The default arm covers sector 5 and any i outside 0–4.
                default:        // case 5:
                    r = v;
                    g = p;
                    b = q;
                    break;
            }
        }

        /// <summary>
        /// Channels are copied as floats from 0 to 255, without normalising.
        /// </summary>
        public static RgbSet ToRgbSet(this global::Android.Graphics.Color color)
        { 
            return new RgbSet{ R = color.R, G = color.G, B = color.B };
        }

        public static HsvSet ToHsv(this RgbSet rgb)
        {
            HsvSet hsv;
            // The out arguments target the struct's fields directly. RGBtoHSV assigns all three on
            // every path, which C# requires before hsv can be returned.
            RGBtoHSV(rgb.R, rgb.G, rgb.B, out hsv.H, out hsv.S, out hsv.V);
            return hsv;
        }

        public static RgbSet ToRgb(this HsvSet s)
        {
            RgbSet rgb;
            HSVtoRGB(s.H, s.S, s.V, out rgb.R, out rgb.G, out rgb.B);
            return rgb;
        }

        public static global::Android.Graphics.Color CreateRandomColor()
        {
            var rnd = new Random();
            var r = rnd.Next(0xFF);
            var g = rnd.Next(0xFF);
            var b = rnd.Next(0xFF);
            return global::Android.Graphics.Color.Argb(0xFF, r, g, b);
        }
    }
}
