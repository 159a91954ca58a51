// Stand-in of the VK SDK's sign-in side (VKAccessToken, VKUtil): no one is signed in, so there is no stored token and no certificate fingerprint.
using System;
using Android.Content;
using Android.Runtime;

namespace Com.VK.Sdk
{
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
