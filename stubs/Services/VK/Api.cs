// Stand-in of the VK SDK's request side (requests, parameters, answers, parsers, operations): plain peers, as no request is ever sent.
using System;
using Android.Runtime;

namespace Com.VK.Sdk.Api
{
    public class VKObject : Java.Lang.Object
    {
        protected VKObject(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    public class VKRequest : VKObject
    {
        protected VKRequest(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    public class VKParameters : Java.Lang.Object
    {
    }

    public class VKResponse : Java.Lang.Object
    {
    }

    public class VKError : VKObject
    {
        protected VKError(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    public abstract class VKParser : Java.Lang.Object
    {
        protected VKParser(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    public abstract class VKApiBase : Java.Lang.Object
    {
        protected VKApiBase(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }
}

namespace Com.VK.Sdk.Api.Methods
{
    public class VKApiUsers : Com.VK.Sdk.Api.VKApiBase
    {
        protected VKApiUsers(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    public class VKApiPhotos : Com.VK.Sdk.Api.VKApiBase
    {
        protected VKApiPhotos(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }
}

namespace Com.VK.Sdk.Api.Photo
{
    public class VKImageParameters : Com.VK.Sdk.Api.VKObject
    {
        protected VKImageParameters(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }
}

namespace Com.VK.Sdk.Api.HttpClient
{
    public abstract class VKAbstractOperation : Java.Lang.Object
    {
        /// <summary>
        /// Always IntPtr.Zero here, where a binding gives the JNI reference of the Java class.
        /// </summary>
        protected internal static IntPtr class_ref { get { return IntPtr.Zero; } }

        protected VKAbstractOperation(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public abstract void Start();
    }
}
