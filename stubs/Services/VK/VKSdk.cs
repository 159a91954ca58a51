// Stand-in of the VK SDK's sign-in side (VKSdk's Java side, VKAccessToken, VKUtil): no one is signed in, so there is no stored token and no certificate fingerprint, and a sign-in ends as the user's cancel does.
using System;
using System.Runtime.CompilerServices;
using Android.Content;
using Android.Runtime;

namespace Com.VK.Sdk
{
    /// <summary>
    /// VKSdk's Java side: initialize keeps the listener; authorize reports access denied to it, as when the user cancels.
    /// </summary>
    internal static class VKSdkJavaSide
    {
        private static IJavaObject _listener;

        [ModuleInitializer]
        internal static void Register()
        {
            JNIEnv.JavaStaticMethods["initialize(Lcom/vk/sdk/VKSdkListener;Ljava/lang/String;Lcom/vk/sdk/VKAccessToken;)V"] = args => _listener = args[0];
            JNIEnv.JavaStaticMethods["authorize([Ljava/lang/String;ZZ)V"] = args =>
            {
                if (_listener != null)
                    _listener.GetType().GetMethod("OnAccessDenied").Invoke(_listener, new object[] { null });
            };
        }
    }

    public class VKAccessToken : Java.Lang.Object
    {
        protected VKAccessToken(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public string CurrentUserId { get; private set; }

        public static VKAccessToken TokenFromSharedPreferences(Context context, string key)
        {
            return null;
        }
    }
}

namespace Com.VK.Sdk.Util
{
    public class VKUtil : Java.Lang.Object
    {
        public static string[] GetCertificateFingerprint(Context context, string packageName)
        {
            return new string[0];
        }
    }
}
