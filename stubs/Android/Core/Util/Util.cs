// Stand-in of Android.Util: Log writing to stderr, display metrics of a plain phone screen, TypedValue unit conversion and an LruCache.
using System;
using System.Collections.Generic;

namespace Android.Util
{
    public static class Log
    {
        public static int Verbose(string tag, string msg) { return Write("V", tag, msg); }
        public static int Verbose(string tag, string format, params object[] args) { return Write("V", tag, Format(format, args)); }
        public static int Debug(string tag, string msg) { return Write("D", tag, msg); }
        public static int Debug(string tag, string format, params object[] args) { return Write("D", tag, Format(format, args)); }
        public static int Info(string tag, string msg) { return Write("I", tag, msg); }
        public static int Info(string tag, string format, params object[] args) { return Write("I", tag, Format(format, args)); }
        public static int Warn(string tag, string msg) { return Write("W", tag, msg); }
        public static int Warn(string tag, string format, params object[] args) { return Write("W", tag, Format(format, args)); }
        public static int Error(string tag, string msg) { return Write("E", tag, msg); }
        public static int Error(string tag, string format, params object[] args) { return Write("E", tag, Format(format, args)); }

        private static string Format(string format, object[] args)
        {
            try
            {
                return args == null || args.Length == 0 ? format : string.Format(format, args);
            }
            catch (FormatException)
            {
                return format;
            }
        }

        private static int Write(string level, string tag, string msg)
        {
            if (HostDevice.LogEnabled)
                Console.Error.WriteLine(level + "/" + tag + ": " + msg);
            // Always 0 here; Android's Log methods return the number of bytes written.
            return 0;
        }
    }

    public class DisplayMetrics : Java.Lang.Object
    {
        public const int DensityDefault = 160;

        /// <summary>
        /// Starts as a 480 by 800 screen at density 1.5 here, where a new Android DisplayMetrics
        /// holds zeros until it is filled.
        /// </summary>
        public int WidthPixels { get; set; } = 480;
        public int HeightPixels { get; set; } = 800;
        public float Density { get; set; } = 1.5f;
        public float ScaledDensity { get; set; } = 1.5f;
        public float Xdpi { get; set; } = 240f;
    }

    public enum ComplexUnitType
    {
        Px = 0,
        Dip = 1,
        Sp = 2,
        Pt = 3,
        In = 4,
        Mm = 5,
    }

    public class TypedValue : Java.Lang.Object
    {
        public static float ApplyDimension(ComplexUnitType unit, float value, DisplayMetrics metrics)
        {
            switch (unit)
            {
                case ComplexUnitType.Dip: return value * metrics.Density;
                case ComplexUnitType.Sp: return value * metrics.ScaledDensity;
                case ComplexUnitType.Pt: return value * metrics.Xdpi / 72f;
                case ComplexUnitType.In: return value * metrics.Xdpi;
                case ComplexUnitType.Mm: return value * metrics.Xdpi / 25.4f;
                // An unknown unit gives the value back unchanged here; Android's applyDimension
                // gives 0.
                default: return value;
            }
        }
    }

    public class LruCache : Java.Lang.Object
    {
        private readonly int _maxSize;
        private readonly LinkedList<KeyValuePair<Java.Lang.Object, Java.Lang.Object>> _order = new LinkedList<KeyValuePair<Java.Lang.Object, Java.Lang.Object>>();
        private readonly Dictionary<Java.Lang.Object, LinkedListNode<KeyValuePair<Java.Lang.Object, Java.Lang.Object>>> _map = new Dictionary<Java.Lang.Object, LinkedListNode<KeyValuePair<Java.Lang.Object, Java.Lang.Object>>>();
        private int _size;
        private int _hitCount;
        private int _missCount;

        /// <summary>
        /// A maxSize of zero or less is accepted here; Android's LruCache throws
        /// IllegalArgumentException.
        /// </summary>
        public LruCache(int maxSize) { _maxSize = maxSize; }

        protected virtual int SizeOf(Java.Lang.Object key, Java.Lang.Object value) { return 1; }
        protected virtual void EntryRemoved(bool evicted, Java.Lang.Object key, Java.Lang.Object oldValue, Java.Lang.Object newValue) { }

        public Java.Lang.Object Get(Java.Lang.Object key)
        {
            lock (_map)
            {
                LinkedListNode<KeyValuePair<Java.Lang.Object, Java.Lang.Object>> node;
                if (!_map.TryGetValue(key, out node))
                {
                    _missCount++;
                    return null;
                }
                _hitCount++;
                _order.Remove(node);
                _order.AddLast(node);
                return node.Value.Value;
            }
        }

        /// <summary>
        /// A null value is stored here, and a null key throws ArgumentNullException from the
        /// dictionary; Android's LruCache throws NullPointerException for either.
        /// </summary>
        public Java.Lang.Object Put(Java.Lang.Object key, Java.Lang.Object value)
        {
            Java.Lang.Object previous = null;
            lock (_map)
            {
                LinkedListNode<KeyValuePair<Java.Lang.Object, Java.Lang.Object>> node;
                if (_map.TryGetValue(key, out node))
                {
                    previous = node.Value.Value;
                    _size -= SizeOf(key, previous);
                    _order.Remove(node);
                }
                _map[key] = _order.AddLast(new KeyValuePair<Java.Lang.Object, Java.Lang.Object>(key, value));
                _size += SizeOf(key, value);
            }
            if (previous != null)
                EntryRemoved(false, key, previous, value);
            TrimToSize(_maxSize);
            return previous;
        }

        public Java.Lang.Object Remove(Java.Lang.Object key)
        {
            Java.Lang.Object previous = null;
            lock (_map)
            {
                LinkedListNode<KeyValuePair<Java.Lang.Object, Java.Lang.Object>> node;
                if (!_map.TryGetValue(key, out node))
                    return null;
                previous = node.Value.Value;
                _map.Remove(key);
                _order.Remove(node);
                _size -= SizeOf(key, previous);
            }
            EntryRemoved(false, key, previous, null);
            return previous;
        }

        private void TrimToSize(int maxSize)
        {
            while (true)
            {
                KeyValuePair<Java.Lang.Object, Java.Lang.Object> eldest;
                lock (_map)
                {
                    if (_size <= maxSize || _order.Count == 0)
                        return;
                    eldest = _order.First.Value;
                    _order.RemoveFirst();
                    _map.Remove(eldest.Key);
                    _size -= SizeOf(eldest.Key, eldest.Value);
                }
                EntryRemoved(true, eldest.Key, eldest.Value, null);
            }
        }

        public void EvictAll() { TrimToSize(-1); }
        public int Size() { lock (_map) return _size; }
        public int HitCount() { lock (_map) return _hitCount; }
        public int MissCount() { lock (_map) return _missCount; }
    }
}
