// Stand-in of Mono.Android: the Java peer base. There is no Java VM here; each live peer keeps its own nonzero handle until disposed.
using System;
using System.Threading;
using Android.Runtime;

namespace Android.Runtime
{
    public enum JniHandleOwnership
    {
        DoNotTransfer = 0,
        TransferLocalRef = 1,
        TransferGlobalRef = 2,
    }

    public interface IJavaObject : IDisposable
    {
        IntPtr Handle { get; }
    }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = false)]
    public sealed class RegisterAttribute : Attribute
    {
        public RegisterAttribute(string name) { Name = name; }
        public RegisterAttribute(string name, string signature, string connector) { Name = name; Signature = signature; Connector = connector; }
        public string Name { get; }
        public string Signature { get; set; }
        public string Connector { get; set; }
        public bool DoNotGenerateAcw { get; set; }
        public int ApiSince { get; set; }
    }

    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.ReturnValue, AllowMultiple = false)]
    public sealed class GeneratedEnumAttribute : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = false)]
    public sealed class PreserveAttribute : Attribute
    {
        public bool AllMembers;
        public bool Conditional;
    }

    public static class Extensions
    {
        /// <summary>
        /// Only a plain C# cast here, throwing InvalidCastException on failure; Mono.Android checks
        /// the Java type and can make a new wrapper of TResult.
        /// </summary>
        public static TResult JavaCast<TResult>(this IJavaObject instance) where TResult : class, IJavaObject
        {
            if (instance == null)
                return null;
            TResult result = instance as TResult;
            if (result == null)
                throw new InvalidCastException(string.Format("Unable to convert instance of type '{0}' to type '{1}'.", instance.GetType().FullName, typeof(TResult).FullName));
            return result;
        }
    }
}

namespace Java.Lang
{
    [Register("java/lang/Object", DoNotGenerateAcw = true)]
    public partial class Object : IJavaObject
    {
        static long lastHandle;

        public Object() { Handle = NewHandle(); }
        /// <summary>
        /// A zero handle gets a fresh one here; in Mono.Android it stays zero until the Java
        /// instance is created.
        /// </summary>
        public Object(IntPtr handle, JniHandleOwnership transfer) { Handle = handle != IntPtr.Zero ? handle : NewHandle(); }

        static IntPtr NewHandle() { return new IntPtr(Interlocked.Increment(ref lastHandle)); }

        public IntPtr Handle { get; protected set; }

        protected virtual IntPtr ThresholdClass { get { return IntPtr.Zero; } }
        protected virtual Type ThresholdType { get { return typeof(Object); } }

        public Class Class { get { return Class.FromType(GetType()); } }

        protected void SetHandle(IntPtr value, JniHandleOwnership transfer)
        {
            if (value != IntPtr.Zero)
                Handle = value;
        }

        /// <summary>
        /// Always null here; Mono.Android finds or creates the managed peer for the handle.
        /// </summary>
        public static T GetObject<T>(IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
        {
            return null;
        }

        public static T GetObject<T>(IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
        {
            return null;
        }

        public void Dispose()
        {
            Dispose(true);
            Handle = IntPtr.Zero;
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing) { }

        public static implicit operator Object(int value) { return new Integer(value); }
        public static implicit operator Object(string value) { return value == null ? null : new String(value); }
        public static explicit operator int(Object value) { return ((Integer)value).IntValue(); }
    }
}
