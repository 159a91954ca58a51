// Stand-in of Android's Bundle: a plain key/value map.
using System.Collections.Generic;

namespace Android.OS
{
    public sealed class Bundle : Java.Lang.Object
    {
        private readonly Dictionary<string, object> _values = new Dictionary<string, object>();

        public Bundle() { }
        public Bundle(Bundle other) { PutAll(other); }

        public void PutAll(Bundle other)
        {
            if (other == null)
                return;
            foreach (var pair in other._values)
                _values[pair.Key] = pair.Value;
        }

        /// <summary>
        /// A null key throws ArgumentNullException from the dictionary here, while Android's Bundle
        /// stores a value under a null key.
        /// </summary>
        public void PutString(string key, string value) { _values[key] = value; }
        public void PutInt(string key, int value) { _values[key] = value; }
        public void PutLong(string key, long value) { _values[key] = value; }
        public void PutStringArray(string key, string[] value) { _values[key] = value; }

        public string GetString(string key) { return Get<string>(key, null); }
        public string GetString(string key, string defaultValue) { return Get(key, defaultValue) ?? defaultValue; }
        public int GetInt(string key) { return Get(key, 0); }
        public int GetInt(string key, int defaultValue) { return Get(key, defaultValue); }
        public long GetLong(string key) { return Get(key, 0L); }
        public long GetLong(string key, long defaultValue) { return Get(key, defaultValue); }
        public string[] GetStringArray(string key) { return Get<string[]>(key, null); }

        private T Get<T>(string key, T defaultValue)
        {
            object value;
            return key != null && _values.TryGetValue(key, out value) && value is T ? (T)value : defaultValue;
        }

        public override string ToString() { return "Bundle[" + string.Join(", ", _values.Keys) + "]"; }
    }
}
