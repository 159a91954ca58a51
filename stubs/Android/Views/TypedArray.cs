// Stand-in of Android's TypedArray: styled attribute values read by name from the inflated element's attributes.
using System;
using System.Linq;
using System.Xml.Linq;
using Android.Content;
using Android.Util;

namespace Android.Content.Res
{
    public class TypedArray : Java.Lang.Object
    {
        private readonly Context _context;
        private readonly string[] _values;
        private readonly string[] _names;

        private TypedArray(Context context, string[] values, string[] names) { _context = context; _values = values; _names = names; }

        public static TypedArray Obtain(Context context, IAttributeSet set, int[] attrs)
        {
            var values = new string[attrs == null ? 0 : attrs.Length];
            var names = new string[values.Length];
            for (var i = 0; set != null && i < values.Length; i++)
            {
                var name = context.Resources.GetResourceEntryName(attrs[i]);
                if (name == null)
                    continue;
                var local = name.Substring(name.IndexOf(':') + 1);
                names[i] = local;
                values[i] = name.StartsWith("android:") ? set.GetAttributeValue(Android.Views.LayoutInflater.AndroidNamespace, local) : set.GetAttributeValue("http://schemas.android.com/apk/res-auto", local);
            }
            return new TypedArray(context, values, names);
        }

        private string Value(int index) { return index >= 0 && index < _values.Length ? _values[index] : null; }

        public string GetString(int index) { return Android.Views.LayoutInflater.ResolveString(_context, Value(index)); }

        public bool GetBoolean(int index, bool defValue)
        {
            bool result;
            return bool.TryParse(Value(index), out result) ? result : defValue;
        }

        public int GetInt(int index, int defValue)
        {
            int result;
            var value = Value(index);
            if (value == null)
                return defValue;
            if (int.TryParse(value, out result))
                return result;
            var folder = System.IO.Path.Combine(HostDevice.AppDirectory ?? string.Empty, "Resources", "values");
            var files = System.IO.Directory.Exists(folder) ? System.IO.Directory.GetFiles(folder, "*.xml") : new string[0];
            var item = files.SelectMany(f => XDocument.Load(f).Descendants("attr")).Where(a => (string)a.Attribute("name") == _names[index])
                .SelectMany(a => a.Elements()).FirstOrDefault(e => (string)e.Attribute("name") == value);
            return item == null ? defValue : Convert.ToInt32((string)item.Attribute("value"), ((string)item.Attribute("value")).StartsWith("0x") ? 16 : 10);
        }

        public int GetResourceId(int index, int defValue)
        {
            var v = Value(index);
            // This stub returns defValue for an "@android:" reference, and for any value not
            // starting with "@", whereas Android's getResourceId returns the framework resource's
            // id for such a reference.
            if (v == null || !v.StartsWith("@") || v.StartsWith("@android:"))
                return defValue;
            var slash = v.IndexOf('/');
            var type = v.Substring(1, slash - 1).TrimStart('+');
            var id = _context.Resources.GetIdentifier(v.Substring(slash + 1), type, _context.PackageName);
            return id == 0 ? defValue : id;
        }

        /// <summary>
        /// Recycle does nothing here, whereas Android's returns the array to a shared pool and
        /// throws if it is called a second time.
        /// </summary>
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
