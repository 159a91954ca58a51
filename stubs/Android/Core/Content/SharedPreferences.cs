// Stand-in of Android's SharedPreferences: one map per name, kept in DataDirectory/shared_prefs/NAME.xml and written on Commit/Apply.
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Android.Runtime;

namespace Android.Content
{
    public interface ISharedPreferences : IJavaObject
    {
        bool Contains(string key);
        string GetString(string key, string defValue);
        int GetInt(string key, int defValue);
        long GetLong(string key, long defValue);
        bool GetBoolean(string key, bool defValue);
        ISharedPreferencesEditor Edit();
    }

    public interface ISharedPreferencesEditor : IJavaObject
    {
        ISharedPreferencesEditor PutString(string key, string value);
        ISharedPreferencesEditor PutInt(string key, int value);
        ISharedPreferencesEditor PutLong(string key, long value);
        ISharedPreferencesEditor PutBoolean(string key, bool value);
        ISharedPreferencesEditor Remove(string key);
        ISharedPreferencesEditor Clear();
        bool Commit();
        void Apply();
    }

    internal sealed class SharedPreferences : Java.Lang.Object, ISharedPreferences
    {
        private static readonly Dictionary<string, SharedPreferences> Opened = new Dictionary<string, SharedPreferences>();

        private readonly string _path;
        private readonly Dictionary<string, object> _values = new Dictionary<string, object>();

        private SharedPreferences(string path)
        {
            _path = path;
            if (!File.Exists(path))
                return;
            foreach (var e in XDocument.Load(path).Root.Elements())
            {
                var key = (string)e.Attribute("name");
                var value = (string)e.Attribute("value");
                switch (e.Name.LocalName)
                {
                    case "string": _values[key] = e.Value; break;
                    case "int": _values[key] = int.Parse(value, CultureInfo.InvariantCulture); break;
                    case "long": _values[key] = long.Parse(value, CultureInfo.InvariantCulture); break;
                    case "boolean": _values[key] = bool.Parse(value); break;
                }
            }
        }

        internal static SharedPreferences Get(string name)
        {
            lock (Opened)
            {
                var path = Path.Combine(HostDevice.DataDirectory, "shared_prefs", name + ".xml");
                SharedPreferences prefs;
                if (!Opened.TryGetValue(path, out prefs))
                    Opened[path] = prefs = new SharedPreferences(path);
                return prefs;
            }
        }

        public bool Contains(string key) { lock (_values) return _values.ContainsKey(key); }
        public string GetString(string key, string defValue) { return Get(key, defValue); }
        public int GetInt(string key, int defValue) { return Get(key, defValue); }
        public long GetLong(string key, long defValue) { return Get(key, defValue); }
        public bool GetBoolean(string key, bool defValue) { return Get(key, defValue); }
        public ISharedPreferencesEditor Edit() { return new Editor(this); }

        private T Get<T>(string key, T defValue)
        {
            lock (_values)
            {
                object value;
                return _values.TryGetValue(key, out value) && value is T ? (T)value : defValue;
            }
        }

        private void Save(Dictionary<string, object> changes, bool clear)
        {
            XElement root;
            lock (_values)
            {
                if (clear)
                    _values.Clear();
                foreach (var change in changes)
                {
                    if (change.Value == null)
                        _values.Remove(change.Key);
                    else
                        _values[change.Key] = change.Value;
                }
                root = new XElement("map", _values.OrderBy(p => p.Key).Select(p => ToElement(p.Key, p.Value)));
            }
            lock (this)
            {
                Directory.CreateDirectory(Path.GetDirectoryName(_path));
                new XDocument(root).Save(_path);
            }
        }

        private static XElement ToElement(string key, object value)
        {
            if (value is string)
                return new XElement("string", new XAttribute("name", key), value);
            var type = value is int ? "int" : value is long ? "long" : "boolean";
            var text = value is bool ? ((bool)value ? "true" : "false") : string.Format(CultureInfo.InvariantCulture, "{0}", value);
            return new XElement(type, new XAttribute("name", key), new XAttribute("value", text));
        }

        private sealed class Editor : Java.Lang.Object, ISharedPreferencesEditor
        {
            private readonly SharedPreferences _owner;
            private readonly Dictionary<string, object> _changes = new Dictionary<string, object>();
            private bool _clear;

            public Editor(SharedPreferences owner) { _owner = owner; }

            public ISharedPreferencesEditor PutString(string key, string value) { _changes[key] = value; return this; }
            public ISharedPreferencesEditor PutInt(string key, int value) { _changes[key] = value; return this; }
            public ISharedPreferencesEditor PutLong(string key, long value) { _changes[key] = value; return this; }
            public ISharedPreferencesEditor PutBoolean(string key, bool value) { _changes[key] = value; return this; }
            public ISharedPreferencesEditor Remove(string key) { _changes[key] = null; return this; }
            public ISharedPreferencesEditor Clear() { _clear = true; return this; }

            public bool Commit()
            {
                _owner.Save(_changes, _clear);
                _changes.Clear();
                _clear = false;
                return true;
            }

            public void Apply() { Commit(); }
        }
    }
}

namespace Android.Preferences
{
    public static class PreferenceManager
    {
        public static Android.Content.ISharedPreferences GetDefaultSharedPreferences(Android.Content.Context context)
        {
            return context.GetSharedPreferences(context.PackageName + "_preferences", Android.Content.FileCreationMode.Private);
        }
    }
}
