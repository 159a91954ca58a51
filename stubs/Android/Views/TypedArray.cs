// Stand-in of Android's TypedArray: styled attribute values read by name from the inflated element's attributes.
using System;
using System.Globalization;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Util;

namespace Android.Content.Res
{
    public class TypedArray : Java.Lang.Object
    {
        private readonly Context _context;
        private readonly string[] _values;

        private TypedArray(Context context, string[] values) { _context = context; _values = values; }

        public static TypedArray Obtain(Context context, IAttributeSet set, int[] attrs)
        {
            var values = new string[attrs == null ? 0 : attrs.Length];
            for (var i = 0; set != null && i < values.Length; i++)
            {
                var name = context.Resources.GetResourceEntryName(attrs[i]);
                if (name == null)
                    continue;
                var local = name.Substring(name.IndexOf(':') + 1);
                values[i] = name.StartsWith("android:") ? set.GetAttributeValue(Android.Views.LayoutInflater.AndroidNamespace, local) : set.GetAttributeValue("http://schemas.android.com/apk/res-auto", local);
            }
            return new TypedArray(context, values);
        }

        public int Length() { return _values.Length; }
        public int IndexCount { get { return _values.Length; } }
        public bool HasValue(int index) { return Value(index) != null; }

        private string Value(int index) { return index >= 0 && index < _values.Length ? _values[index] : null; }

        public string GetString(int index) { return Android.Views.LayoutInflater.ResolveString(_context, Value(index)); }
        public Java.Lang.ICharSequence GetText(int index) { var s = GetString(index); return s == null ? null : new Java.Lang.String(s); }

        public bool GetBoolean(int index, bool defValue)
        {
            bool result;
            return bool.TryParse(Value(index), out result) ? result : defValue;
        }

        public int GetInt(int index, int defValue)
        {
            int result;
            return int.TryParse(Value(index), NumberStyles.Integer, CultureInfo.InvariantCulture, out result) ? result : defValue;
        }

        public int GetInteger(int index, int defValue) { return GetInt(index, defValue); }

        public float GetFloat(int index, float defValue)
        {
            float result;
            return float.TryParse(Value(index), NumberStyles.Float, CultureInfo.InvariantCulture, out result) ? result : defValue;
        }

        public Color GetColor(int index, int defValue)
        {
            var v = Value(index);
            return v != null && v.StartsWith("#") ? Color.ParseColor(v) : new Color(defValue);
        }

        public float GetDimension(int index, float defValue)
        {
            var v = Value(index);
            if (v == null)
                return defValue;
            var number = v.TrimEnd('a', 'b', 'c', 'd', 'e', 'f', 'g', 'h', 'i', 'j', 'k', 'l', 'm', 'n', 'o', 'p', 'q', 'r', 's', 't', 'u', 'v', 'w', 'x', 'y', 'z');
            float result;
            return float.TryParse(number, NumberStyles.Float, CultureInfo.InvariantCulture, out result) ? result : defValue;
        }

        public int GetDimensionPixelSize(int index, int defValue) { return (int)GetDimension(index, defValue); }
        public int GetDimensionPixelOffset(int index, int defValue) { return (int)GetDimension(index, defValue); }
        public int GetLayoutDimension(int index, int defValue) { return (int)GetDimension(index, defValue); }

        public int GetResourceId(int index, int defValue)
        {
            var v = Value(index);
            if (v == null || !v.StartsWith("@") || v.StartsWith("@android:"))
                return defValue;
            var slash = v.IndexOf('/');
            var type = v.Substring(1, slash - 1).TrimStart('+');
            var id = _context.Resources.GetIdentifier(v.Substring(slash + 1), type, _context.PackageName);
            return id == 0 ? defValue : id;
        }

        public Drawable GetDrawable(int index)
        {
            var id = GetResourceId(index, 0);
            return id == 0 ? null : _context.Resources.GetDrawable(id);
        }

        public void Recycle() { }
    }
}

namespace Android.Content
{
    public static class StyledAttributesExtensions
    {
        public static Android.Content.Res.TypedArray ObtainStyledAttributes(this Context context, IAttributeSet set, int[] attrs)
        {
            return Android.Content.Res.TypedArray.Obtain(context, set, attrs);
        }
    }
}
