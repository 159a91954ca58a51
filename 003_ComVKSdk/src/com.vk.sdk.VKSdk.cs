/*
 * Gives C# code access to a Java SDK entry class through static calls for initialization,
 * authorization, login state, token handling, activity results and session wake-up, plus two
 * instance methods that read and replace the SDK listener. Each wrapper looks up its Java method
 * ID once and keeps it in a static field. It then converts the arguments to JNI values, calls
 * through class_ref and wraps any returned Java object. C# subclasses may override the two
 * instance methods, and Java reaches those overrides through the n_ callbacks, whose delegates are
 * built on demand by the handler methods named in the Register attributes.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.VK.Sdk {
	[global::Android.Runtime.Register ("com/vk/sdk/VKSdk", DoNotGenerateAcw=true)]
	public class VKSdk : global::Java.Lang.Object {

		/// <summary>
		/// Changing these constants does not change the Java fields they mirror, because C# const
		/// values are copied into callers at compile time.
		/// </summary>
		[global::Android.Runtime.Register ("DEBUG")]
		public const  bool Debug = (bool) true;

		[global::Android.Runtime.Register ("VK_SDK_REQUEST_CODE")]
		public const  int VkSdkRequestCode = (int) 61992;

		/// <summary>
		/// Starts as IntPtr.Zero and is filled in by the first class_ref access.
		/// </summary>
		internal static IntPtr java_class_handle;

		/// <summary>
		/// Adopts an existing Java object instead of creating one, with transfer deciding who owns
		/// javaReference.
		/// </summary>
		protected VKSdk (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Every static call below goes through this property, which resolves the Java class on
		/// first use and then reuses the reference kept in java_class_handle.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/vk/sdk/VKSdk", ref java_class_handle);
			}
		}

		/// <summary>
		/// The instance methods use ThresholdClass and ThresholdType to decide how to call Java: a
		/// runtime type equal to ThresholdType means no C# subclass is involved.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (VKSdk); }
		}

		static IntPtr id_getAccessToken;
		public static unsafe global::Com.VK.Sdk.VKAccessToken AccessToken {
			// Calls the Java getter on every read, so the result follows the current Java state,
			// and a null Java result yields null.
			[global::Android.Runtime.Register ("getAccessToken", "()Lcom/vk/sdk/VKAccessToken;", "GetGetAccessTokenHandler")]
			get {
				if (id_getAccessToken == IntPtr.Zero)
					id_getAccessToken = JNIEnv.GetStaticMethodID (class_ref, "getAccessToken", "()Lcom/vk/sdk/VKAccessToken;");
				try {
					return global::Java.Lang.Object.GetObject<global::Com.VK.Sdk.VKAccessToken> (JNIEnv.CallStaticObjectMethod  (class_ref, id_getAccessToken), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static IntPtr id_isLoggedIn;
		public static unsafe bool IsLoggedIn {
			// Calls Java on every read; the method ID is the only thing kept on the C# side.
			[global::Android.Runtime.Register ("isLoggedIn", "()Z", "GetIsLoggedInHandler")]
			get {
				if (id_isLoggedIn == IntPtr.Zero)
					id_isLoggedIn = JNIEnv.GetStaticMethodID (class_ref, "isLoggedIn", "()Z");
				try {
					return JNIEnv.CallStaticBooleanMethod  (class_ref, id_isLoggedIn);
				} finally {
				}
			}
		}

		static IntPtr id_authorize_arrayLjava_lang_String_;
		[global::Android.Runtime.Register ("authorize", "([Ljava/lang/String;)V", "")]
		public static unsafe void Authorize (params string[] p0)
		{
			if (id_authorize_arrayLjava_lang_String_ == IntPtr.Zero)
				id_authorize_arrayLjava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "authorize", "([Ljava/lang/String;)V");
			// Turns the managed array into a new Java array before the call.
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			try {
				JNIEnv.CallStaticVoidMethod  (class_ref, id_authorize_arrayLjava_lang_String_, new JValue (native_p0));
				// After the call, the Java array's elements are copied back into p0, so any change
				// Java made to them shows up in the caller's array, and then the local reference
				// is released. With a null p0 neither step runs.
				if (p0 != null) {
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
				}
			} finally {
			}
		}

		static IntPtr id_authorize_arrayLjava_lang_String_ZZ;
		/// <summary>
		/// Marshals the array the same way as the single-argument overload, with the two booleans
		/// sent as JNI boolean values.
		/// </summary>
		[global::Android.Runtime.Register ("authorize", "([Ljava/lang/String;ZZ)V", "")]
		public static unsafe void Authorize (string[] p0, bool p1, bool p2)
		{
			if (id_authorize_arrayLjava_lang_String_ZZ == IntPtr.Zero)
				id_authorize_arrayLjava_lang_String_ZZ = JNIEnv.GetStaticMethodID (class_ref, "authorize", "([Ljava/lang/String;ZZ)V");
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			try {
				JNIEnv.CallStaticVoidMethod  (class_ref, id_authorize_arrayLjava_lang_String_ZZ, new JValue (native_p0), new JValue (p1), new JValue (p2));
				if (p0 != null) {
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
				}
			} finally {
			}
		}

		static IntPtr id_initialize_Lcom_vk_sdk_VKSdkListener_Ljava_lang_String_;
		[global::Android.Runtime.Register ("initialize", "(Lcom/vk/sdk/VKSdkListener;Ljava/lang/String;)V", "")]
		public static unsafe void Initialize (global::Com.VK.Sdk.VKSdkListener p0, string p1)
		{
			if (id_initialize_Lcom_vk_sdk_VKSdkListener_Ljava_lang_String_ == IntPtr.Zero)
				id_initialize_Lcom_vk_sdk_VKSdkListener_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "initialize", "(Lcom/vk/sdk/VKSdkListener;Ljava/lang/String;)V");
			// The Java string is created before the try, so the finally always releases its local
			// reference even when the Java call throws. The listener p0 is passed as a Java object
			// reference directly.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				JNIEnv.CallStaticVoidMethod  (class_ref, id_initialize_Lcom_vk_sdk_VKSdkListener_Ljava_lang_String_, new JValue (p0), new JValue (native_p1));
			} finally {
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		static IntPtr id_initialize_Lcom_vk_sdk_VKSdkListener_Ljava_lang_String_Lcom_vk_sdk_VKAccessToken_;
		[global::Android.Runtime.Register ("initialize", "(Lcom/vk/sdk/VKSdkListener;Ljava/lang/String;Lcom/vk/sdk/VKAccessToken;)V", "")]
		public static unsafe void Initialize (global::Com.VK.Sdk.VKSdkListener p0, string p1, global::Com.VK.Sdk.VKAccessToken p2)
		{
			if (id_initialize_Lcom_vk_sdk_VKSdkListener_Ljava_lang_String_Lcom_vk_sdk_VKAccessToken_ == IntPtr.Zero)
				id_initialize_Lcom_vk_sdk_VKSdkListener_Ljava_lang_String_Lcom_vk_sdk_VKAccessToken_ = JNIEnv.GetStaticMethodID (class_ref, "initialize", "(Lcom/vk/sdk/VKSdkListener;Ljava/lang/String;Lcom/vk/sdk/VKAccessToken;)V");
			// Works the same way as the two-argument overload, with the token added as a third
			// object argument.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				JNIEnv.CallStaticVoidMethod  (class_ref, id_initialize_Lcom_vk_sdk_VKSdkListener_Ljava_lang_String_Lcom_vk_sdk_VKAccessToken_, new JValue (p0), new JValue (native_p1), new JValue (p2));
			} finally {
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		static IntPtr id_instance;
		/// <summary>
		/// Wraps the Java object returned by the static call as a VKSdk, and the wrapper takes
		/// ownership of the returned local reference.
		/// </summary>
		[global::Android.Runtime.Register ("instance", "()Lcom/vk/sdk/VKSdk;", "")]
		public static unsafe global::Com.VK.Sdk.VKSdk Instance ()
		{
			if (id_instance == IntPtr.Zero)
				id_instance = JNIEnv.GetStaticMethodID (class_ref, "instance", "()Lcom/vk/sdk/VKSdk;");
			try {
				return global::Java.Lang.Object.GetObject<global::Com.VK.Sdk.VKSdk> (JNIEnv.CallStaticObjectMethod  (class_ref, id_instance), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		static IntPtr id_logout;
		[global::Android.Runtime.Register ("logout", "()V", "")]
		public static unsafe void Logout ()
		{
			if (id_logout == IntPtr.Zero)
				id_logout = JNIEnv.GetStaticMethodID (class_ref, "logout", "()V");
			try {
				// Takes no arguments, so no local references are created and nothing needs
				// releasing.
				JNIEnv.CallStaticVoidMethod  (class_ref, id_logout);
			} finally {
			}
		}

		static IntPtr id_processActivityResult_ILandroid_content_Intent_;
		[global::Android.Runtime.Register ("processActivityResult", "(ILandroid/content/Intent;)Z", "")]
		public static unsafe bool ProcessActivityResult (int p0, global::Android.Content.Intent p1)
		{
			if (id_processActivityResult_ILandroid_content_Intent_ == IntPtr.Zero)
				id_processActivityResult_ILandroid_content_Intent_ = JNIEnv.GetStaticMethodID (class_ref, "processActivityResult", "(ILandroid/content/Intent;)Z");
			try {
				// Forwards the int and the Intent unchanged and returns Java's boolean; what true
				// means is decided on the Java side.
				bool __ret = JNIEnv.CallStaticBooleanMethod  (class_ref, id_processActivityResult_ILandroid_content_Intent_, new JValue (p0), new JValue (p1));
				return __ret;
			} finally {
			}
		}

		/// <summary>
		/// Holds the delegate for the Java-to-C# sdkListener callback, which is created on the
		/// first request and reused after that.
		/// </summary>
		static Delegate cb_sdkListener;
#pragma warning disable 0169
		/// <summary>
		/// The Register attribute on SdkListener names this method, and it supplies the delegate
		/// Java uses to reach a C# override of SdkListener.
		/// </summary>
		static Delegate GetSdkListenerHandler ()
		{
			if (cb_sdkListener == null)
				cb_sdkListener = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_SdkListener);
			return cb_sdkListener;
		}

		/// <summary>
		/// Runs when Java calls sdkListener on an object backed by a C# subclass. It finds the
		/// wrapper without taking ownership of the caller's this reference, calls the override and
		/// returns a new local reference for Java.
		/// </summary>
		static IntPtr n_SdkListener (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.VK.Sdk.VKSdk __this = global::Java.Lang.Object.GetObject<global::Com.VK.Sdk.VKSdk> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle ( (global::Com.VK.Sdk.VKSdkListener) __this.SdkListener ());
		}
#pragma warning restore 0169

		static IntPtr id_sdkListener;
		[global::Android.Runtime.Register ("sdkListener", "()Lcom/vk/sdk/VKSdkListener;", "GetSdkListenerHandler")]
		public virtual unsafe global::Com.VK.Sdk.VKSdkListener SdkListener ()
		{
			if (id_sdkListener == IntPtr.Zero)
				id_sdkListener = JNIEnv.GetMethodID (class_ref, "sdkListener", "()Lcom/vk/sdk/VKSdkListener;");
			try {
				// When the runtime type is exactly VKSdk, a normal virtual Java call is made. For
				// a C# subclass the call is non-virtual on ThresholdClass, so base.SdkListener()
				// reaches the Java implementation instead of returning into the override and
				// recursing. In that branch the method ID is looked up on every call.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Com.VK.Sdk.VKSdkListener> (JNIEnv.CallObjectMethod  (Handle, id_sdkListener), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Com.VK.Sdk.VKSdkListener> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "sdkListener", "()Lcom/vk/sdk/VKSdkListener;")), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		static IntPtr id_setAccessToken_Lcom_vk_sdk_VKAccessToken_Z;
		[global::Android.Runtime.Register ("setAccessToken", "(Lcom/vk/sdk/VKAccessToken;Z)V", "")]
		public static unsafe void SetAccessToken (global::Com.VK.Sdk.VKAccessToken p0, bool p1)
		{
			if (id_setAccessToken_Lcom_vk_sdk_VKAccessToken_Z == IntPtr.Zero)
				id_setAccessToken_Lcom_vk_sdk_VKAccessToken_Z = JNIEnv.GetStaticMethodID (class_ref, "setAccessToken", "(Lcom/vk/sdk/VKAccessToken;Z)V");
			try {
				// Passes the token and the flag straight to Java; no local references are created,
				// so nothing needs releasing.
				JNIEnv.CallStaticVoidMethod  (class_ref, id_setAccessToken_Lcom_vk_sdk_VKAccessToken_Z, new JValue (p0), new JValue (p1));
			} finally {
			}
		}

		static IntPtr id_setAccessTokenError_Lcom_vk_sdk_api_VKError_;
		[global::Android.Runtime.Register ("setAccessTokenError", "(Lcom/vk/sdk/api/VKError;)V", "")]
		public static unsafe void SetAccessTokenError (global::Com.VK.Sdk.Api.VKError p0)
		{
			if (id_setAccessTokenError_Lcom_vk_sdk_api_VKError_ == IntPtr.Zero)
				id_setAccessTokenError_Lcom_vk_sdk_api_VKError_ = JNIEnv.GetStaticMethodID (class_ref, "setAccessTokenError", "(Lcom/vk/sdk/api/VKError;)V");
			try {
				// Hands the error object to the Java static method unchanged.
				JNIEnv.CallStaticVoidMethod  (class_ref, id_setAccessTokenError_Lcom_vk_sdk_api_VKError_, new JValue (p0));
			} finally {
			}
		}

		/// <summary>
		/// Holds the delegate for the setSdkListener callback, which is built on the first request.
		/// </summary>
		static Delegate cb_setSdkListener_Lcom_vk_sdk_VKSdkListener_;
#pragma warning disable 0169
		static Delegate GetSetSdkListener_Lcom_vk_sdk_VKSdkListener_Handler ()
		{
			if (cb_setSdkListener_Lcom_vk_sdk_VKSdkListener_ == null)
				cb_setSdkListener_Lcom_vk_sdk_VKSdkListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetSdkListener_Lcom_vk_sdk_VKSdkListener_);
			return cb_setSdkListener_Lcom_vk_sdk_VKSdkListener_;
		}

		/// <summary>
		/// Both the this reference and the listener belong to the Java caller, so they are wrapped
		/// with DoNotTransfer before the listener is handed to the C# override.
		/// </summary>
		static void n_SetSdkListener_Lcom_vk_sdk_VKSdkListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.VK.Sdk.VKSdk __this = global::Java.Lang.Object.GetObject<global::Com.VK.Sdk.VKSdk> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.VK.Sdk.VKSdkListener p0 = global::Java.Lang.Object.GetObject<global::Com.VK.Sdk.VKSdkListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetSdkListener (p0);
		}
#pragma warning restore 0169

		static IntPtr id_setSdkListener_Lcom_vk_sdk_VKSdkListener_;
		[global::Android.Runtime.Register ("setSdkListener", "(Lcom/vk/sdk/VKSdkListener;)V", "GetSetSdkListener_Lcom_vk_sdk_VKSdkListener_Handler")]
		public virtual unsafe void SetSdkListener (global::Com.VK.Sdk.VKSdkListener p0)
		{
			if (id_setSdkListener_Lcom_vk_sdk_VKSdkListener_ == IntPtr.Zero)
				id_setSdkListener_Lcom_vk_sdk_VKSdkListener_ = JNIEnv.GetMethodID (class_ref, "setSdkListener", "(Lcom/vk/sdk/VKSdkListener;)V");
			try {
				// Follows the same dispatch rule as SdkListener: the non-virtual call for
				// subclasses keeps base.SetSdkListener from looping back into the override.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setSdkListener_Lcom_vk_sdk_VKSdkListener_, new JValue (p0));
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setSdkListener", "(Lcom/vk/sdk/VKSdkListener;)V"), new JValue (p0));
			} finally {
			}
		}

		static IntPtr id_wakeUpSession;
		[global::Android.Runtime.Register ("wakeUpSession", "()Z", "")]
		public static unsafe bool WakeUpSession ()
		{
			if (id_wakeUpSession == IntPtr.Zero)
				id_wakeUpSession = JNIEnv.GetStaticMethodID (class_ref, "wakeUpSession", "()Z");
			try {
				// Returns Java's boolean directly, and only the method ID is kept between calls.
				return JNIEnv.CallStaticBooleanMethod  (class_ref, id_wakeUpSession);
			} finally {
			}
		}

	}
}
