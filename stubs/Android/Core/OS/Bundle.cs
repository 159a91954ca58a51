// Stand-in of Android's Bundle: a plain key/value map.
using System.Collections.Generic;

namespace Android.OS
{
    public sealed class Bundle : Java.Lang.Object
    {
        private readonly Dictionary<string, object> _values = new Dictionary<string, object>();

        public Bundle() { }
        public Bundle(Bundle other) { PutAll(other); }

        public int Size() { return _values.Count; }
        public bool IsEmpty { get { return _values.Count == 0; } }
        public bool ContainsKey(string key) { return _values.ContainsKey(key); }
        public ICollection<string> KeySet() { return new List<string>(_values.Keys); }
        public void Remove(string key) { _values.Remove(key); }
        public void Clear() { _values.Clear(); }

        public void PutAll(Bundle other)
        {
            if (other == null)
                return;
            foreach (var pair in other._values)
                _values[pair.Key] = pair.Value;
        }

        public void PutString(string key, string value) { _values[key] = value; }
        public void PutInt(string key, int value) { _values[key] = value; }
        public void PutLong(string key, long value) { _values[key] = value; }
        public void PutBoolean(string key, bool value) { _values[key] = value; }
        public void PutStringArray(string key, string[] value) { _values[key] = value; }
        public void PutBundle(string key, Bundle value) { _values[key] = value; }

        public string GetString(string key) { return Get<string>(key, null); }
        public string GetString(string key, string defaultValue) { return Get(key, defaultValue) ?? defaultValue; }
        public int GetInt(string key) { return Get(key, 0); }
        public int GetInt(string key, int defaultValue) { return Get(key, defaultValue); }
        public long GetLong(string key) { return Get(key, 0L); }
        public long GetLong(string key, long defaultValue) { return Get(key, defaultValue); }
        public bool GetBoolean(string key) { return Get(key, false); }
        public bool GetBoolean(string key, bool defaultValue) { return Get(key, defaultValue); }
        public string[] GetStringArray(string key) { return Get<string[]>(key, null); }
        public Bundle GetBundle(string key) { return Get<Bundle>(key, null); }

        internal object GetValue(string key)
        {
            object value;
            return _values.TryGetValue(key, out value) ? value : null;
        }

        private T Get<T>(string key, T defaultValue)
        {
            object value;
            return key != null && _values.TryGetValue(key, out value) && value is T ? (T)value : defaultValue;
        }

        public override string ToString() { return "Bundle[" + string.Join(", ", _values.Keys) + "]"; }
    }
}
