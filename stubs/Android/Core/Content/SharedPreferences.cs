// Stand-in of Android's SharedPreferences: one map per name, kept in DataDirectory/shared_prefs/NAME.xml and written on Commit.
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
        string GetString(string key, string defValue);
        long GetLong(string key, long defValue);
        ISharedPreferencesEditor Edit();
    }

    public interface ISharedPreferencesEditor : IJavaObject
    {
        ISharedPreferencesEditor PutString(string key, string value);
        ISharedPreferencesEditor PutLong(string key, long value);
        bool Commit();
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
                // Only string and long entries are loaded, and int, boolean, float and set entries
                // in the file are dropped, whereas Android reads them all.
                switch (e.Name.LocalName)
                {
                    case "string": _values[key] = e.Value; break;
                    case "long": _values[key] = long.Parse(value, CultureInfo.InvariantCulture); break;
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

        public string GetString(string key, string defValue) { return Get(key, defValue); }
        public long GetLong(string key, long defValue) { return Get(key, defValue); }
        public ISharedPreferencesEditor Edit() { return new Editor(this); }

        private T Get<T>(string key, T defValue)
        {
            lock (_values)
            {
                object value;
                // A value stored under another type gives the default here, whereas Android throws
                // ClassCastException.
                return _values.TryGetValue(key, out value) && value is T ? (T)value : defValue;
            }
        }

        private void Save(Dictionary<string, object> changes)
        {
            XElement root;
            lock (_values)
            {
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
            return new XElement("long", new XAttribute("name", key), new XAttribute("value", ((long)value).ToString(CultureInfo.InvariantCulture)));
        }

        private sealed class Editor : Java.Lang.Object, ISharedPreferencesEditor
        {
            private readonly SharedPreferences _owner;
            private readonly Dictionary<string, object> _changes = new Dictionary<string, object>();

            public Editor(SharedPreferences owner) { _owner = owner; }

            public ISharedPreferencesEditor PutString(string key, string value) { _changes[key] = value; return this; }
            public ISharedPreferencesEditor PutLong(string key, long value) { _changes[key] = value; return this; }

            /// <summary>
            /// Commit gives true whenever Save returns, and a failing write throws out of Save,
            /// whereas Android's commit returns false.
            /// </summary>
            public bool Commit()
            {
                _owner.Save(_changes);
                _changes.Clear();
                return true;
            }
        }
    }
}
