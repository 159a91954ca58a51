// Stand-in of Android's Resources and AssetManager: ids and names by reflection over the app's Resource class, values from Resources/values/*.xml, assets from the Assets folder, drawables blank.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Util;
using Path = System.IO.Path;

namespace Android.Content.Res
{
    public class Resources : Java.Lang.Object
    {
        private static readonly Dictionary<string, string> TypeNames = new Dictionary<string, string>
        {
            { "Animation", "anim" }, { "Animator", "animator" }, { "Array", "array" }, { "Attribute", "attr" }, { "Boolean", "bool" },
            { "Color", "color" }, { "Dimension", "dimen" }, { "Drawable", "drawable" }, { "Id", "id" }, { "Integer", "integer" },
            { "Layout", "layout" }, { "Menu", "menu" }, { "Mipmap", "mipmap" }, { "Plurals", "plurals" }, { "Raw", "raw" },
            { "String", "string" }, { "Style", "style" }, { "Styleable", "styleable" }, { "Xml", "xml" },
        };

        private readonly string _appDirectory;
        private readonly Type _resourceClass;
        private Dictionary<string, Dictionary<string, int>> _ids;
        private Dictionary<int, KeyValuePair<string, string>> _names;
        private Dictionary<string, string> _values;

        internal Resources(Type resourceClass, string appDirectory)
        {
            _resourceClass = resourceClass;
            _appDirectory = appDirectory;
            DisplayMetrics = new DisplayMetrics();
        }

        public DisplayMetrics DisplayMetrics { get; private set; }

        /// <summary>
        /// defPackage is ignored and a package prefix such as android: is dropped, so framework
        /// names are looked up among the app's own ids, whereas Android keeps each package's ids
        /// apart.
        /// </summary>
        public int GetIdentifier(string name, string defType, string defPackage)
        {
            var type = defType;
            name = name.TrimStart('@');
            if (name.Contains('/'))
            {
                type = name.Substring(0, name.IndexOf('/'));
                name = name.Substring(name.IndexOf('/') + 1);
            }
            if (type != null && type.Contains(':'))
                type = type.Substring(type.IndexOf(':') + 1);
            Dictionary<string, int> ofType;
            int id;
            return type != null && Ids.TryGetValue(type, out ofType) && ofType.TryGetValue(name, out id) ? id : 0;
        }

        public string GetResourceEntryName(int resid) { return Entry(resid).Value; }
        public string GetResourceTypeName(int resid) { return Entry(resid).Key; }

        public string GetString(int id) { return Unescape(Value(id) ?? string.Empty); }

        public Color GetColor(int id)
        {
            var value = Value(id);
            return value == null ? new Color(0) : Color.ParseColor(value);
        }

        public float GetDimension(int id)
        {
            var value = Value(id);
            if (value == null)
                return 0f;
            var number = new string(value.TakeWhile(c => char.IsDigit(c) || c == '.' || c == '-').ToArray());
            var unit = value.Substring(number.Length).Trim();
            var amount = float.Parse(number, CultureInfo.InvariantCulture);
            switch (unit)
            {
                case "dp":
                case "dip": return TypedValue.ApplyDimension(ComplexUnitType.Dip, amount, DisplayMetrics);
                case "sp": return TypedValue.ApplyDimension(ComplexUnitType.Sp, amount, DisplayMetrics);
                case "pt": return TypedValue.ApplyDimension(ComplexUnitType.Pt, amount, DisplayMetrics);
                case "in": return TypedValue.ApplyDimension(ComplexUnitType.In, amount, DisplayMetrics);
                case "mm": return TypedValue.ApplyDimension(ComplexUnitType.Mm, amount, DisplayMetrics);
                default: return amount;
            }
        }

        /// <summary>
        /// Image files are never decoded here, so any drawable that is not a colour value gives a
        /// transparent ColorDrawable, whereas Android decodes the bitmap or XML drawable.
        /// </summary>
        public Drawable GetDrawable(int id)
        {
            return GetResourceTypeName(id) == "color" ? new ColorDrawable(GetColor(id)) : new ColorDrawable(new Color(0));
        }

        // Missing art is a blank placeholder: a 1x1 PNG.
        private static readonly byte[] BlankPng = Convert.FromBase64String("iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAIAAACQd1PeAAAADElEQVR4nGP4//8/AAX+Av4N70a4AAAAAElFTkSuQmCC");

        public Stream OpenRawResource(int id)
        {
            var entry = Entry(id);
            var folder = Path.Combine(_appDirectory, "Resources");
            // Folders are tried shortest name first, so the unqualified folder wins over qualified
            // ones such as drawable-hdpi, whereas Android picks the folder that best fits the
            // device configuration.
            var file = Directory.Exists(folder)
                ? Directory.GetDirectories(folder, entry.Key + "*").OrderBy(d => d.Length)
                    .SelectMany(d => Directory.GetFiles(d, entry.Value + ".*")).FirstOrDefault()
                : null;
            // A missing drawable file yields the blank PNG here instead of the NotFoundException
            // that Android throws.
            if (file == null && entry.Key == "drawable")
                return new MemoryStream(BlankPng);
            if (file == null)
                throw new NotFoundException("File res/" + entry.Key + "/" + entry.Value + " not found");
            return File.OpenRead(file);
        }

        private KeyValuePair<string, string> Entry(int resid)
        {
            KeyValuePair<string, string> entry;
            if (!Names.TryGetValue(resid, out entry))
                throw new NotFoundException("Resource ID #0x" + resid.ToString("x"));
            return entry;
        }

        private string Value(int id)
        {
            var entry = Entry(id);
            string value;
            for (var depth = 0; depth < 10 && Values.TryGetValue(entry.Key + "/" + entry.Value, out value); depth++)
            {
                // Besides white and black, every framework colour reads as transparent here,
                // unlike Android, which has real values for them.
                if (value.StartsWith("@android:color/"))
                    return value == "@android:color/white" ? "#ffffffff" : value == "@android:color/black" ? "#ff000000" : "#00000000";
                if (!value.StartsWith("@"))
                    return value;
                var slash = value.IndexOf('/');
                entry = new KeyValuePair<string, string>(value.Substring(1, slash - 1), value.Substring(slash + 1));
            }
            return null;
        }

        private static string Unescape(string value)
        {
            return value.Replace("\\'", "'").Replace("\\\"", "\"").Replace("\\n", "\n").Replace("\\t", "\t");
        }

        private Dictionary<string, Dictionary<string, int>> Ids { get { LoadIds(); return _ids; } }
        private Dictionary<int, KeyValuePair<string, string>> Names { get { LoadIds(); return _names; } }

        private void LoadIds()
        {
            lock (TypeNames)
            {
                if (_ids != null)
                    return;
                var ids = new Dictionary<string, Dictionary<string, int>>();
                var names = new Dictionary<int, KeyValuePair<string, string>>();
                foreach (var nested in _resourceClass == null ? new Type[0] : _resourceClass.GetNestedTypes())
                {
                    string type;
                    if (!TypeNames.TryGetValue(nested.Name, out type))
                        continue;
                    var ofType = ids[type] = new Dictionary<string, int>();
                    foreach (var field in nested.GetFields(BindingFlags.Public | BindingFlags.Static).Where(f => f.FieldType == typeof(int)))
                    {
                        var value = (int)field.GetValue(null);
                        ofType[field.Name] = value;
                        if (type != "styleable")
                            names[value] = new KeyValuePair<string, string>(type, field.Name);
                    }
                    if (type == "styleable")
                        NameFrameworkAttributes(nested, names);
                }
                _names = names;
                _ids = ids;
            }
        }

        private static void NameFrameworkAttributes(Type styleable, Dictionary<int, KeyValuePair<string, string>> names)
        {
            foreach (var array in styleable.GetFields(BindingFlags.Public | BindingFlags.Static).Where(f => f.FieldType == typeof(int[])))
            {
                var ids = (int[])array.GetValue(null);
                var prefix = array.Name + "_android_";
                foreach (var index in styleable.GetFields(BindingFlags.Public | BindingFlags.Static).Where(f => f.FieldType == typeof(int) && f.Name.StartsWith(prefix)))
                {
                    var i = (int)index.GetValue(null);
                    if (i >= 0 && i < ids.Length && !names.ContainsKey(ids[i]))
                        names[ids[i]] = new KeyValuePair<string, string>("attr", "android:" + index.Name.Substring(prefix.Length));
                }
            }
        }

        private Dictionary<string, string> Values
        {
            get
            {
                // Only the unqualified values folder is read, so values folders qualified for
                // other locales or screens never apply, unlike on Android.
                lock (TypeNames)
                    return _values ?? (_values = LoadValues(Path.Combine(_appDirectory, "Resources", "values")));
            }
        }

        private static Dictionary<string, string> LoadValues(string folder)
        {
            var values = new Dictionary<string, string>();
            foreach (var file in Directory.Exists(folder) ? Directory.GetFiles(folder, "*.xml") : new string[0])
            {
                foreach (var e in XDocument.Load(file).Root.Elements())
                {
                    var type = e.Name.LocalName == "item" ? (string)e.Attribute("type") : e.Name.LocalName;
                    var name = (string)e.Attribute("name");
                    if (type != null && name != null)
                        values[type + "/" + name] = e.Value.Trim();
                }
            }
            return values;
        }

        public class NotFoundException : Java.Lang.RuntimeException
        {
            public NotFoundException() { }
            public NotFoundException(string message) : base(message) { }
        }

        public sealed class Theme : Java.Lang.Object
        {
            private readonly Context _context;

            internal Theme(Context context) { _context = context; }

            public TypedArray ObtainStyledAttributes(IAttributeSet set, int[] attrs, int defStyleAttr, int defStyleRes)
            {
                // defStyleAttr and defStyleRes are not passed on here, while Android fills missing
                // attributes from those styles and then from the theme.
                return TypedArray.Obtain(_context, set, attrs);
            }
        }
    }

    public sealed class AssetManager : Java.Lang.Object
    {
        private readonly string _root;

        internal AssetManager(string root) { _root = root; }

        public Stream Open(string fileName)
        {
            var path = Path.Combine(_root, fileName);
            if (!File.Exists(path))
                throw new Java.IO.FileNotFoundException(fileName);
            return File.OpenRead(path);
        }

        public string[] List(string path)
        {
            var folder = Path.Combine(_root, path ?? string.Empty);
            if (!Directory.Exists(folder))
                return new string[0];
            return Directory.GetFileSystemEntries(folder).Select(Path.GetFileName).OrderBy(n => n, StringComparer.Ordinal).ToArray();
        }
    }
}
