// Stand-in of java.lang (all but Object): strings and boxed numbers compared by value, runnables over delegates, the exception types, Math and Runtime.
using System;
using Android.Runtime;

namespace Java.Lang
{
    public interface ICharSequence : IJavaObject
    {
        int Length();
        char CharAt(int index);
        ICharSequence SubSequenceFormatted(int start, int end);
    }

    public interface IRunnable : IJavaObject
    {
        void Run();
    }

    public sealed class String : Object, ICharSequence
    {
        private readonly string _value;

        public String(string value) { _value = value ?? string.Empty; }

        public int Length() { return _value.Length; }
        public char CharAt(int index) { return _value[index]; }
        public ICharSequence SubSequenceFormatted(int start, int end) { return new String(_value.Substring(start, end - start)); }

        public static string ValueOf(object value) { return value == null ? "null" : value.ToString(); }

        public override string ToString() { return _value; }
        public override bool Equals(object obj) { var other = obj as String; return other != null && other._value == _value; }
        public override int GetHashCode() { return _value.GetHashCode(); }
    }

    public sealed class Integer : Object
    {
        private readonly int _value;

        public Integer(int value) { _value = value; }

        public int IntValue() { return _value; }
        public override string ToString() { return _value.ToString(); }
        public override bool Equals(object obj) { var other = obj as Integer; return other != null && other._value == _value; }
        public override int GetHashCode() { return _value; }
    }

    public sealed class Void : Object
    {
    }

    public class Runnable : Object, IRunnable
    {
        private readonly Action _handler;

        public Runnable(Action handler) { _handler = handler; }

        public void Run()
        {
            if (_handler != null)
                _handler();
        }
    }

    public class Class : Object
    {
        private Class(Type type) { Type = type; }

        public Type Type { get; private set; }
        public string Name { get { return Type.FullName; } }

        public static Class FromType(Type type) { return new Class(type); }
        public override string ToString() { return "class " + Name; }
    }

    public class ClassLoader : Object
    {
    }

    public class Throwable : System.Exception, IJavaObject
    {
        public Throwable() { }
        public Throwable(string message) : base(message) { }

        /// <summary>
        /// Always zero in this stub, and Dispose does nothing; in Xamarin.Android, Handle is the
        /// object's JNI reference and Dispose releases it.
        /// </summary>
        public IntPtr Handle { get { return IntPtr.Zero; } }
        public void Dispose() { }
    }

    public class Exception : Throwable
    {
        public Exception() { }
        public Exception(string message) : base(message) { }
    }

    public class RuntimeException : Exception
    {
        public RuntimeException() { }
        public RuntimeException(string message) : base(message) { }
    }

    public class NullPointerException : RuntimeException
    {
        public NullPointerException() { }
        public NullPointerException(string message) : base(message) { }
    }

    public class IllegalArgumentException : RuntimeException
    {
        public IllegalArgumentException() { }
        public IllegalArgumentException(string message) : base(message) { }
    }

    public class IllegalStateException : RuntimeException
    {
        public IllegalStateException() { }
        public IllegalStateException(string message) : base(message) { }
    }

    public static class Math
    {
        public static double Abs(double a) { return System.Math.Abs(a); }
        public static double Max(double a, double b) { return System.Math.Max(a, b); }
        public static double Min(double a, double b) { return System.Math.Min(a, b); }
    }

    public class Runtime : Object
    {
        private static readonly Runtime Current = new Runtime();

        public static Runtime GetRuntime() { return Current; }

        /// <summary>
        /// Always 256 MiB in this stub, whereas Java returns the heap limit of the running VM.
        /// </summary>
        public long MaxMemory() { return 256L * 1024 * 1024; }
    }
}

namespace Java.Lang.Ref
{
    public abstract class Reference : Java.Lang.Object
    {
        private Java.Lang.Object _referent;

        protected Reference(Java.Lang.Object referent) { _referent = referent; }

        public Java.Lang.Object Get() { return _referent; }
    }

    /// <summary>
    /// The referent is held strongly, so Get never returns null here, unlike Java, where the
    /// collector may clear a soft reference under memory pressure.
    /// </summary>
    public class SoftReference : Reference
    {
        public SoftReference(Java.Lang.Object referent) : base(referent) { }
    }
}

namespace Java.Util
{
    public sealed class UUID : Java.Lang.Object
    {
        private readonly Guid _value;

        private UUID(Guid value) { _value = value; }

        public static UUID RandomUUID() { return new UUID(Guid.NewGuid()); }
        public override string ToString() { return _value.ToString(); }
    }
}
