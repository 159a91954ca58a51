// Plain stand-in of the Facebook app's login activity (package com.facebook.katana): sign-in is not rebuilt, so it always answers "not signed in" by cancelling.
using Android.App;
using Android.OS;

namespace Stubs.Services.Facebook
{
    public class ProxyAuth : Activity
    {
        public const string PackageName = "com.facebook.katana";

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetResult(Result.Canceled);
            Finish();
        }
    }
}
