// Stand-in of Mono.Android's JNI surface (JNIEnv, JValue, JNINativeWrapper, Java.Interop): there is no Java VM, so lookups and calls answer zero handles and defaults, but for the static methods a Java-side stand-in registers.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using Android.Runtime;

namespace Android.Runtime
{
    public struct JValue
    {
        readonly long value;

        public JValue(bool value) { this.value = value ? 1 : 0; }
        public JValue(char value) { this.value = value; }
        public JValue(short value) { this.value = value; }
        public JValue(int value) { this.value = value; }
        public JValue(long value) { this.value = value; }
        public JValue(float value) { this.value = BitConverter.SingleToInt32Bits(value); }
        public JValue(IntPtr value) { this.value = (long)value; }
        public JValue(IJavaObject value) { this.value = value == null ? 0 : (long)value.Handle; JNIEnv.PassedPeers[this.value] = value; }

        internal IJavaObject Peer { get { IJavaObject peer; return JNIEnv.PassedPeers.TryGetValue(value, out peer) ? peer : null; } }
    }

    public static class JNINativeWrapper
    {
        /// <summary>
        /// Returns the delegate unchanged; Mono.Android wraps it to route exceptions thrown in
        /// managed callbacks.
        /// </summary>
        public static Delegate CreateDelegate(Delegate dlg) { return dlg; }
    }

    public static unsafe class JNIEnv
    {
        public static IntPtr FindClass(string classname) { return IntPtr.Zero; }
        /// <summary>
        /// Returns the cached handle as given, even zero; Mono.Android looks the class up and
        /// caches it when that handle is zero.
        /// </summary>
        public static IntPtr FindClass(string className, ref IntPtr cachedJniClassHandle) { return cachedJniClassHandle; }
        public static string GetJniName(Type type)
        {
            if (type == null)
                return null;
            object[] register = type.GetCustomAttributes(typeof(RegisterAttribute), false);
            return register.Length > 0 ? ((RegisterAttribute)register[0]).Name : type.FullName.Replace('.', '/');
        }

        public static IntPtr GetMethodID(IntPtr kls, string name, string signature) { return IntPtr.Zero; }
        /// <summary>
        /// Java-side stand-ins of bound libraries: static void methods by JNI name and signature, called with the objects passed.
        /// </summary>
        public static readonly Dictionary<string, Action<IJavaObject[]>> JavaStaticMethods = new Dictionary<string, Action<IJavaObject[]>>();
        private static readonly List<string> staticMethodIds = new List<string>();
        internal static readonly ConcurrentDictionary<long, IJavaObject> PassedPeers = new ConcurrentDictionary<long, IJavaObject>();

        public static IntPtr GetStaticMethodID(IntPtr jclass, string name, string signature)
        {
            // An unregistered method gives a zero ID here, where Mono.Android throws
            // NoSuchMethodError; a registered one gets its 1-based place in staticMethodIds, a new
            // one per call.
            if (!JavaStaticMethods.ContainsKey(name + signature))
                return IntPtr.Zero;
            lock (staticMethodIds)
            {
                staticMethodIds.Add(name + signature);
                return new IntPtr(staticMethodIds.Count);
            }
        }
        public static IntPtr GetFieldID(IntPtr jclass, string name, string sig) { return IntPtr.Zero; }
        public static IntPtr GetStaticFieldID(IntPtr jclass, string name, string sig) { return IntPtr.Zero; }

        public static IntPtr StartCreateInstance(Type type, string jniCtorSignature, params JValue[] constructorParameters) { return IntPtr.Zero; }
        public static IntPtr StartCreateInstance(IntPtr jclass, IntPtr constructorId, params JValue[] constructorParameters) { return IntPtr.Zero; }
        public static void FinishCreateInstance(IntPtr instance, string jniCtorSignature, params JValue[] constructorParameters) { }
        public static void FinishCreateInstance(IntPtr instance, IntPtr jclass, IntPtr constructorId, params JValue[] constructorParameters) { }

        public static void CallVoidMethod(IntPtr jobject, IntPtr jmethod, params JValue[] parms) { }
        public static void CallVoidMethod(IntPtr jobject, IntPtr jmethod, JValue* parms) { }
        public static IntPtr CallObjectMethod(IntPtr jobject, IntPtr jmethod, params JValue[] parms) { return IntPtr.Zero; }
        public static int CallIntMethod(IntPtr jobject, IntPtr jmethod, params JValue[] parms) { return 0; }

        public static void CallNonvirtualVoidMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, params JValue[] parms) { }
        public static void CallNonvirtualVoidMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms) { }
        public static IntPtr CallNonvirtualObjectMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, params JValue[] parms) { return IntPtr.Zero; }
        public static int CallNonvirtualIntMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, params JValue[] parms) { return 0; }

        public static void CallStaticVoidMethod(IntPtr jclass, IntPtr jmethod, params JValue[] parms)
        {
            if (jmethod != IntPtr.Zero)
            {
                string method;
                lock (staticMethodIds)
                    method = staticMethodIds[(int)jmethod - 1];
                JavaStaticMethods[method](parms.Select(p => p.Peer).ToArray());
            }
        }
        public static void CallStaticVoidMethod(IntPtr jclass, IntPtr jmethod, JValue* parms) { }
        public static IntPtr CallStaticObjectMethod(IntPtr jclass, IntPtr jmethod, params JValue[] parms) { return IntPtr.Zero; }
        public static int CallStaticIntMethod(IntPtr jclass, IntPtr jmethod, params JValue[] parms) { return 0; }
        public static bool CallStaticBooleanMethod(IntPtr jclass, IntPtr jmethod, params JValue[] parms) { return false; }

        public static IntPtr GetObjectField(IntPtr jobject, IntPtr jfieldID) { return IntPtr.Zero; }
        public static bool GetBooleanField(IntPtr jobject, IntPtr jfieldID) { return false; }
        public static long GetLongField(IntPtr jobject, IntPtr jfieldID) { return 0; }
        public static IntPtr GetStaticObjectField(IntPtr jclass, IntPtr jfieldID) { return IntPtr.Zero; }
        public static void SetField(IntPtr jobject, IntPtr jfieldID, IntPtr val) { }
        public static void SetField(IntPtr jobject, IntPtr jfieldID, bool val) { }
        public static void SetField(IntPtr jobject, IntPtr jfieldID, long val) { }
        public static void SetStaticField(IntPtr jclass, IntPtr jfieldID, IntPtr val) { }

        public static IntPtr NewString(string text) { return IntPtr.Zero; }
        /// <summary>
        /// Always null here; Mono.Android returns the Java string's text.
        /// </summary>
        public static string GetString(IntPtr value, JniHandleOwnership transfer) { return null; }
        public static IntPtr NewArray<T>(T[] array) { return IntPtr.Zero; }
        public static Array GetArray(IntPtr array_ptr, JniHandleOwnership transfer, Type element_type) { return null; }
        public static void CopyArray<T>(IntPtr src, T[] dest) { }
        public static void CopyArray<T>(T[] src, IntPtr dest) { }

        public static IntPtr ToLocalJniHandle(IJavaObject value) { return IntPtr.Zero; }
        public static void DeleteLocalRef(IntPtr jobject) { }
        public static void DeleteGlobalRef(IntPtr jobject) { }
    }
}

namespace Java.Lang
{
    public static class CharSequence
    {
        public static IntPtr ToLocalJniHandle(ICharSequence value) { return IntPtr.Zero; }
    }
}

namespace Java.Interop
{
    public static class JavaObjectExtensions
    {
        public static TResult JavaCast<TResult>(this IJavaObject instance) where TResult : class, IJavaObject
        {
            return Android.Runtime.Extensions.JavaCast<TResult>(instance);
        }
    }

    public static class TypeManager
    {
        public static void RegisterPackages(string[] packages, Converter<string, Type>[] lookups) { }
        public static string LookupTypeMapping(string[] mappings, string javaType) { return null; }
    }
}
