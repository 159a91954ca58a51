/*
 * Exposes Java classes from the com.vk.sdk packages to C# through JNI. Each wrapper finds its Java
 * class once through class_ref, caches constructor and method IDs in static fields on first use,
 * and turns managed calls into JNI calls on the wrapped Handle. For VKSdkListener, calls also run
 * the other way: the Java runtime reaches the static n_ methods through delegates returned by the
 * Get...Handler methods, and these forward to the managed virtual methods so that C# subclasses
 * receive the events. VKSdkListenerInvoker supplies Java calls for the three abstract callbacks.
 * VKUIHelper offers only static pass-throughs, VKSdkVersion holds two constants, and IIdentifiable
 * maps Id onto Java getId.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;	
using Android.Runtime;
using Android.Views;
using Android.App;
using Android.Content;
using Android.OS;
using Java.IO;
using Java.Lang;
using IList = System.Collections.IList;
using ArrayList = System.Collections.ArrayList;

namespace Com.VK.Sdk
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.vk.sdk']/class[@name='VKSdkListener']"
	[global::Android.Runtime.Register ("com/vk/sdk/VKSdkListener", DoNotGenerateAcw=true)]
	public abstract class VKSdkListener : global::Java.Lang.Object {
		/// <summary>
		/// Holds the JNI class reference once FindClass fills it. It stays zero until the first
		/// access of class_ref, and every VKSdkListener instance shares it.
		/// </summary>
		internal static IntPtr java_class_handle;
		/// <summary>
		/// Passes java_class_handle by ref so the class lookup runs only once. Every method-ID
		/// lookup and JNI call in this class starts from this value.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/vk/sdk/VKSdkListener", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType mark the Java class and managed type where this binding
		/// stops. The method wrappers compare GetType() with ThresholdType to choose between
		/// virtual and nonvirtual Java dispatch.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (VKSdkListener); }
		}

		/// <summary>
		/// Wraps a Java object that already exists. The transfer value says whether the wrapper
		/// takes over the reference it is given.
		/// </summary>
		protected VKSdkListener (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Caches the method ID of the Java no-argument constructor. It is looked up on the first
		/// direct construction and reused after that.
		/// </summary>
		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.vk.sdk']/class[@name='VKSdkListener']/constructor[@name='VKSdkListener' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public VKSdkListener ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero Handle means a Java peer is already bound to this object. Creating another
			// here would tie two Java objects to one managed object.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// For a managed subclass, the Java instance is created from the Java type that
				// matches GetType() rather than from the base Java class. That is why the cached
				// id_ctor path below is skipped in this case.
				if (GetType () != typeof (VKSdkListener)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					// Allocation and constructor are split around SetHandle so the managed object
					// is bound to its handle before the Java constructor runs.
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}
				// This path is taken only when the exact type is VKSdkListener. It uses the base
				// Java class and its cached constructor ID.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		/// <summary>
		/// Caches the wrapped delegate so it is built once and the static field keeps it reachable
		/// while native code can still call it.
		/// </summary>
		static Delegate cb_onAcceptUserToken_Lcom_vk_sdk_VKAccessToken_;
		/// <summary>
		/// Caches the Java method ID for onAcceptUserToken. OnAcceptUserToken fills it on first
		/// use.
		/// </summary>
		static IntPtr id_onAcceptUserToken_Lcom_vk_sdk_VKAccessToken_;
#pragma warning disable 0169
		/// <summary>
		/// This getter is named in the Register attribute on OnAcceptUserToken; the runtime finds
		/// it by that name when it binds the Java method to managed code.
		/// </summary>
		static Delegate GetOnAcceptUserToken_Lcom_vk_sdk_VKAccessToken_Handler ()
		{
			if (cb_onAcceptUserToken_Lcom_vk_sdk_VKAccessToken_ == null)
				cb_onAcceptUserToken_Lcom_vk_sdk_VKAccessToken_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnAcceptUserToken_Lcom_vk_sdk_VKAccessToken_);
			return cb_onAcceptUserToken_Lcom_vk_sdk_VKAccessToken_;
		}

		/// <summary>
		/// The Java side calls in here with the JNI environment, the Java this and the token
		/// argument.
		/// </summary>
		static void n_OnAcceptUserToken_Lcom_vk_sdk_VKAccessToken_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// Both lookups use DoNotTransfer because the references belong to the calling JNI
			// frame. The call then goes through the virtual method, so a subclass override runs.
			VKSdkListener __this = global::Java.Lang.Object.GetObject<VKSdkListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.VK.Sdk.VKAccessToken p0 = global::Java.Lang.Object.GetObject<global::Com.VK.Sdk.VKAccessToken> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnAcceptUserToken (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.vk.sdk']/class[@name='VKSdkListener']/method[@name='onAcceptUserToken' and count(parameter)=1 and parameter[1][@type='com.vk.sdk.VKAccessToken']]"
		[global::Android.Runtime.Register ("onAcceptUserToken", "(Lcom/vk/sdk/VKAccessToken;)V", "GetOnAcceptUserToken_Lcom_vk_sdk_VKAccessToken_Handler")]
		public virtual unsafe void OnAcceptUserToken (global::Com.VK.Sdk.VKAccessToken p0)
		{
			// The method ID is looked up once on the first call and reused after that.
			if (id_onAcceptUserToken_Lcom_vk_sdk_VKAccessToken_ == IntPtr.Zero)
				id_onAcceptUserToken_Lcom_vk_sdk_VKAccessToken_ = JNIEnv.GetMethodID (class_ref, "onAcceptUserToken", "(Lcom/vk/sdk/VKAccessToken;)V");
			try {
				// Uses one stack-allocated JValue slot, matching the single VKAccessToken
				// parameter in the JNI signature.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);

				// Picks virtual or nonvirtual Java dispatch. If the object is exactly
				// VKSdkListener, an ordinary virtual call runs. If a subclass override calls
				// base.OnAcceptUserToken, GetType() differs from ThresholdType, so a nonvirtual
				// call runs the Java base implementation instead of looping back into the
				// override. On that path the method ID is looked up on every call.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_onAcceptUserToken_Lcom_vk_sdk_VKAccessToken_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onAcceptUserToken", "(Lcom/vk/sdk/VKAccessToken;)V"), __args);
			} finally {
			}
		}

		/// <summary>
		/// Holds only a delegate and no method ID because OnAccessDenied is abstract here.
		/// VKSdkListenerInvoker holds its own ID for calls into Java.
		/// </summary>
		static Delegate cb_onAccessDenied_Lcom_vk_sdk_api_VKError_;
#pragma warning disable 0169
		static Delegate GetOnAccessDenied_Lcom_vk_sdk_api_VKError_Handler ()
		{
			if (cb_onAccessDenied_Lcom_vk_sdk_api_VKError_ == null)
				cb_onAccessDenied_Lcom_vk_sdk_api_VKError_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnAccessDenied_Lcom_vk_sdk_api_VKError_);
			return cb_onAccessDenied_Lcom_vk_sdk_api_VKError_;
		}

		/// <summary>
		/// Java calls into managed code here for onAccessDenied, and the call reaches whichever
		/// subclass implements the abstract OnAccessDenied.
		/// </summary>
		static void n_OnAccessDenied_Lcom_vk_sdk_api_VKError_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			VKSdkListener __this = global::Java.Lang.Object.GetObject<VKSdkListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.VK.Sdk.Api.VKError p0 = global::Java.Lang.Object.GetObject<global::Com.VK.Sdk.Api.VKError> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnAccessDenied (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.vk.sdk']/class[@name='VKSdkListener']/method[@name='onAccessDenied' and count(parameter)=1 and parameter[1][@type='com.vk.sdk.api.VKError']]"
		[global::Android.Runtime.Register ("onAccessDenied", "(Lcom/vk/sdk/api/VKError;)V", "GetOnAccessDenied_Lcom_vk_sdk_api_VKError_Handler")]
		public abstract void OnAccessDenied (global::Com.VK.Sdk.Api.VKError p0);

		/// <summary>
		/// Caches the onCaptchaError delegate, following the same pattern as the onAccessDenied
		/// callback.
		/// </summary>
		static Delegate cb_onCaptchaError_Lcom_vk_sdk_api_VKError_;
#pragma warning disable 0169
		static Delegate GetOnCaptchaError_Lcom_vk_sdk_api_VKError_Handler ()
		{
			if (cb_onCaptchaError_Lcom_vk_sdk_api_VKError_ == null)
				cb_onCaptchaError_Lcom_vk_sdk_api_VKError_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnCaptchaError_Lcom_vk_sdk_api_VKError_);
			return cb_onCaptchaError_Lcom_vk_sdk_api_VKError_;
		}

		/// <summary>
		/// Resolves the error argument without taking ownership, then calls the subclass's
		/// OnCaptchaError.
		/// </summary>
		static void n_OnCaptchaError_Lcom_vk_sdk_api_VKError_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			VKSdkListener __this = global::Java.Lang.Object.GetObject<VKSdkListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.VK.Sdk.Api.VKError p0 = global::Java.Lang.Object.GetObject<global::Com.VK.Sdk.Api.VKError> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnCaptchaError (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.vk.sdk']/class[@name='VKSdkListener']/method[@name='onCaptchaError' and count(parameter)=1 and parameter[1][@type='com.vk.sdk.api.VKError']]"
		[global::Android.Runtime.Register ("onCaptchaError", "(Lcom/vk/sdk/api/VKError;)V", "GetOnCaptchaError_Lcom_vk_sdk_api_VKError_Handler")]
		public abstract void OnCaptchaError (global::Com.VK.Sdk.Api.VKError p0);

		static Delegate cb_onReceiveNewToken_Lcom_vk_sdk_VKAccessToken_;
		static IntPtr id_onReceiveNewToken_Lcom_vk_sdk_VKAccessToken_;
#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate once on the first request and returns the cached one after that.
		/// </summary>
		static Delegate GetOnReceiveNewToken_Lcom_vk_sdk_VKAccessToken_Handler ()
		{
			if (cb_onReceiveNewToken_Lcom_vk_sdk_VKAccessToken_ == null)
				cb_onReceiveNewToken_Lcom_vk_sdk_VKAccessToken_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnReceiveNewToken_Lcom_vk_sdk_VKAccessToken_);
			return cb_onReceiveNewToken_Lcom_vk_sdk_VKAccessToken_;
		}

		/// <summary>
		/// Forwards a Java onReceiveNewToken call to the managed virtual method.
		/// </summary>
		static void n_OnReceiveNewToken_Lcom_vk_sdk_VKAccessToken_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			VKSdkListener __this = global::Java.Lang.Object.GetObject<VKSdkListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.VK.Sdk.VKAccessToken p0 = global::Java.Lang.Object.GetObject<global::Com.VK.Sdk.VKAccessToken> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnReceiveNewToken (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.vk.sdk']/class[@name='VKSdkListener']/method[@name='onReceiveNewToken' and count(parameter)=1 and parameter[1][@type='com.vk.sdk.VKAccessToken']]"
		[global::Android.Runtime.Register ("onReceiveNewToken", "(Lcom/vk/sdk/VKAccessToken;)V", "GetOnReceiveNewToken_Lcom_vk_sdk_VKAccessToken_Handler")]
		public virtual unsafe void OnReceiveNewToken (global::Com.VK.Sdk.VKAccessToken p0)
		{
			if (id_onReceiveNewToken_Lcom_vk_sdk_VKAccessToken_ == IntPtr.Zero)
				id_onReceiveNewToken_Lcom_vk_sdk_VKAccessToken_ = JNIEnv.GetMethodID (class_ref, "onReceiveNewToken", "(Lcom/vk/sdk/VKAccessToken;)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);

				// Uses the same dispatch choice as OnAcceptUserToken, so a subclass calling the
				// base method reaches the Java implementation without recursion.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_onReceiveNewToken_Lcom_vk_sdk_VKAccessToken_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onReceiveNewToken", "(Lcom/vk/sdk/VKAccessToken;)V"), __args);
			} finally {
			}
		}

		static Delegate cb_onRenewAccessToken_Lcom_vk_sdk_VKAccessToken_;
		static IntPtr id_onRenewAccessToken_Lcom_vk_sdk_VKAccessToken_;
#pragma warning disable 0169
		static Delegate GetOnRenewAccessToken_Lcom_vk_sdk_VKAccessToken_Handler ()
		{
			if (cb_onRenewAccessToken_Lcom_vk_sdk_VKAccessToken_ == null)
				cb_onRenewAccessToken_Lcom_vk_sdk_VKAccessToken_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnRenewAccessToken_Lcom_vk_sdk_VKAccessToken_);
			return cb_onRenewAccessToken_Lcom_vk_sdk_VKAccessToken_;
		}

		/// <summary>
		/// Forwards a Java onRenewAccessToken call to the managed virtual method.
		/// </summary>
		static void n_OnRenewAccessToken_Lcom_vk_sdk_VKAccessToken_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			VKSdkListener __this = global::Java.Lang.Object.GetObject<VKSdkListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.VK.Sdk.VKAccessToken p0 = global::Java.Lang.Object.GetObject<global::Com.VK.Sdk.VKAccessToken> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnRenewAccessToken (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.vk.sdk']/class[@name='VKSdkListener']/method[@name='onRenewAccessToken' and count(parameter)=1 and parameter[1][@type='com.vk.sdk.VKAccessToken']]"
		[global::Android.Runtime.Register ("onRenewAccessToken", "(Lcom/vk/sdk/VKAccessToken;)V", "GetOnRenewAccessToken_Lcom_vk_sdk_VKAccessToken_Handler")]
		public virtual unsafe void OnRenewAccessToken (global::Com.VK.Sdk.VKAccessToken p0)
		{
			if (id_onRenewAccessToken_Lcom_vk_sdk_VKAccessToken_ == IntPtr.Zero)
				id_onRenewAccessToken_Lcom_vk_sdk_VKAccessToken_ = JNIEnv.GetMethodID (class_ref, "onRenewAccessToken", "(Lcom/vk/sdk/VKAccessToken;)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);

				// A plain virtual call is made only when the runtime type is exactly
				// VKSdkListener. Otherwise the Java base method is called nonvirtually.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_onRenewAccessToken_Lcom_vk_sdk_VKAccessToken_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onRenewAccessToken", "(Lcom/vk/sdk/VKAccessToken;)V"), __args);
			} finally {
			}
		}

		static Delegate cb_onTokenExpired_Lcom_vk_sdk_VKAccessToken_;
#pragma warning disable 0169
		static Delegate GetOnTokenExpired_Lcom_vk_sdk_VKAccessToken_Handler ()
		{
			if (cb_onTokenExpired_Lcom_vk_sdk_VKAccessToken_ == null)
				cb_onTokenExpired_Lcom_vk_sdk_VKAccessToken_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnTokenExpired_Lcom_vk_sdk_VKAccessToken_);
			return cb_onTokenExpired_Lcom_vk_sdk_VKAccessToken_;
		}

		/// <summary>
		/// Forwards a Java onTokenExpired call to the abstract managed method, so a subclass's
		/// implementation runs.
		/// </summary>
		static void n_OnTokenExpired_Lcom_vk_sdk_VKAccessToken_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			VKSdkListener __this = global::Java.Lang.Object.GetObject<VKSdkListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.VK.Sdk.VKAccessToken p0 = global::Java.Lang.Object.GetObject<global::Com.VK.Sdk.VKAccessToken> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnTokenExpired (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.vk.sdk']/class[@name='VKSdkListener']/method[@name='onTokenExpired' and count(parameter)=1 and parameter[1][@type='com.vk.sdk.VKAccessToken']]"
		[global::Android.Runtime.Register ("onTokenExpired", "(Lcom/vk/sdk/VKAccessToken;)V", "GetOnTokenExpired_Lcom_vk_sdk_VKAccessToken_Handler")]
		public abstract void OnTokenExpired (global::Com.VK.Sdk.VKAccessToken p0);

	}

	/// <summary>
	/// Registered under the same Java class name, with DoNotGenerateAcw, so no new Java class is
	/// produced for it. It is a concrete subclass that can wrap a Java VKSdkListener handle.
	/// </summary>
	[global::Android.Runtime.Register ("com/vk/sdk/VKSdkListener", DoNotGenerateAcw=true)]
	internal class VKSdkListenerInvoker : VKSdkListener {

		/// <summary>
		/// Only wraps an existing handle. With no public parameterless constructor, it never
		/// creates a Java object itself.
		/// </summary>
		public VKSdkListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {
		}

		/// <summary>
		/// Returns the invoker type so that, in the inherited virtual wrappers, GetType() equals
		/// ThresholdType. Those wrappers then take the plain virtual Java call path.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (VKSdkListenerInvoker); }
		}

		/// <summary>
		/// Keeps its own cached method ID, separate from the base class's static fields, and reads
		/// class_ref from the base.
		/// </summary>
		static IntPtr id_onAccessDenied_Lcom_vk_sdk_api_VKError_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.vk.sdk']/class[@name='VKSdkListener']/method[@name='onAccessDenied' and count(parameter)=1 and parameter[1][@type='com.vk.sdk.api.VKError']]"
		[global::Android.Runtime.Register ("onAccessDenied", "(Lcom/vk/sdk/api/VKError;)V", "GetOnAccessDenied_Lcom_vk_sdk_api_VKError_Handler")]
		public override unsafe void OnAccessDenied (global::Com.VK.Sdk.Api.VKError p0)
		{
			if (id_onAccessDenied_Lcom_vk_sdk_api_VKError_ == IntPtr.Zero)
				id_onAccessDenied_Lcom_vk_sdk_api_VKError_ = JNIEnv.GetMethodID (class_ref, "onAccessDenied", "(Lcom/vk/sdk/api/VKError;)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				// Makes a virtual JNI call, so the Java object's own class decides which
				// onAccessDenied implementation runs.
				JNIEnv.CallVoidMethod  (Handle, id_onAccessDenied_Lcom_vk_sdk_api_VKError_, __args);
			} finally {
			}
		}

		/// <summary>
		/// Caches the onCaptchaError method ID the first time OnCaptchaError is called.
		/// </summary>
		static IntPtr id_onCaptchaError_Lcom_vk_sdk_api_VKError_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.vk.sdk']/class[@name='VKSdkListener']/method[@name='onCaptchaError' and count(parameter)=1 and parameter[1][@type='com.vk.sdk.api.VKError']]"
		[global::Android.Runtime.Register ("onCaptchaError", "(Lcom/vk/sdk/api/VKError;)V", "GetOnCaptchaError_Lcom_vk_sdk_api_VKError_Handler")]
		public override unsafe void OnCaptchaError (global::Com.VK.Sdk.Api.VKError p0)
		{
			if (id_onCaptchaError_Lcom_vk_sdk_api_VKError_ == IntPtr.Zero)
				id_onCaptchaError_Lcom_vk_sdk_api_VKError_ = JNIEnv.GetMethodID (class_ref, "onCaptchaError", "(Lcom/vk/sdk/api/VKError;)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				// Calls Java onCaptchaError on the wrapped handle with the error as its only
				// argument.
				JNIEnv.CallVoidMethod  (Handle, id_onCaptchaError_Lcom_vk_sdk_api_VKError_, __args);
			} finally {
			}
		}

		/// <summary>
		/// Caches the onTokenExpired method ID, looked up once.
		/// </summary>
		static IntPtr id_onTokenExpired_Lcom_vk_sdk_VKAccessToken_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.vk.sdk']/class[@name='VKSdkListener']/method[@name='onTokenExpired' and count(parameter)=1 and parameter[1][@type='com.vk.sdk.VKAccessToken']]"
		[global::Android.Runtime.Register ("onTokenExpired", "(Lcom/vk/sdk/VKAccessToken;)V", "GetOnTokenExpired_Lcom_vk_sdk_VKAccessToken_Handler")]
		public override unsafe void OnTokenExpired (global::Com.VK.Sdk.VKAccessToken p0)
		{
			if (id_onTokenExpired_Lcom_vk_sdk_VKAccessToken_ == IntPtr.Zero)
				id_onTokenExpired_Lcom_vk_sdk_VKAccessToken_ = JNIEnv.GetMethodID (class_ref, "onTokenExpired", "(Lcom/vk/sdk/VKAccessToken;)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				// Passes the token through to the Java object's onTokenExpired using virtual
				// dispatch.
				JNIEnv.CallVoidMethod  (Handle, id_onTokenExpired_Lcom_vk_sdk_VKAccessToken_, __args);
			} finally {
			}
		}

	}

	// Metadata.xml XPath class reference: path="/api/package[@name='com.vk.sdk']/class[@name='VKSdkVersion']"
	[global::Android.Runtime.Register ("com/vk/sdk/VKSdkVersion", DoNotGenerateAcw=true)]
	public class VKSdkVersion : global::Java.Lang.Object {
		/// <summary>
		/// Holds the cached JNI reference to the Java VKSdkVersion class. It is filled once by
		/// class_ref.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/vk/sdk/VKSdkVersion", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Because ThresholdType is VKSdkVersion, a subclass's constructor takes the GetType() path
		/// below.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (VKSdkVersion); }
		}

		protected VKSdkVersion (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.vk.sdk']/class[@name='VKSdkVersion']/constructor[@name='VKSdkVersion' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public VKSdkVersion ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Returns at once when a Java peer is already bound, so no second Java object is made.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// A subclass is created from its own matching Java type. Only the exact type uses
				// the cached constructor ID.
				if (GetType () != typeof (VKSdkVersion)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.vk.sdk']/class[@name='VKSdkVersion']/field[@name='API_VERSION']"
		[Register ("API_VERSION")]
		public const string ApiVersion = (string) "5.12";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.vk.sdk']/class[@name='VKSdkVersion']/field[@name='SDK_VERSION']"
		[Register ("SDK_VERSION")]
		public const string SdkVersion = (string) "1.1.0";
	}

	// Metadata.xml XPath class reference: path="/api/package[@name='com.vk.sdk']/class[@name='VKUIHelper']"
	[global::Android.Runtime.Register ("com/vk/sdk/VKUIHelper", DoNotGenerateAcw=true)]
	public class VKUIHelper : global::Java.Lang.Object {
		/// <summary>
		/// Holds the cached JNI reference to the Java VKUIHelper class. Every static wrapper below
		/// calls through it.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/vk/sdk/VKUIHelper", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (VKUIHelper); }
		}

		protected VKUIHelper (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.vk.sdk']/class[@name='VKUIHelper']/constructor[@name='VKUIHelper' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public VKUIHelper ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when a handle is already set, so the managed object keeps the Java
			// peer it already has.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// A subclass gets a Java instance of its own matching type. The exact type uses
				// id_ctor on the base Java class.
				if (GetType () != typeof (VKUIHelper)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		/// <summary>
		/// Caches the static method ID for getTopActivity, filled on the first read of TopActivity.
		/// </summary>
		static IntPtr id_getTopActivity;
		/// <summary>
		/// Reads the top activity from the Java class through a static call; no VKUIHelper instance
		/// is involved.
		/// </summary>
		public static unsafe global::Android.App.Activity TopActivity {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.vk.sdk']/class[@name='VKUIHelper']/method[@name='getTopActivity' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getTopActivity", "()Landroid/app/Activity;", "GetGetTopActivityHandler")]
			get {
				if (id_getTopActivity == IntPtr.Zero)
					id_getTopActivity = JNIEnv.GetStaticMethodID (class_ref, "getTopActivity", "()Landroid/app/Activity;");
				try {
					// TransferLocalRef hands the local reference returned by
					// CallStaticObjectMethod to the wrapper, so it is not left held by this frame.
					return global::Java.Lang.Object.GetObject<global::Android.App.Activity> (JNIEnv.CallStaticObjectMethod  (class_ref, id_getTopActivity), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Caches the static method ID for onActivityResult.
		/// </summary>
		static IntPtr id_onActivityResult_IILandroid_content_Intent_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.vk.sdk']/class[@name='VKUIHelper']/method[@name='onActivityResult' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='android.content.Intent']]"
		[global::Android.Runtime.Register ("onActivityResult", "(IILandroid/content/Intent;)V", "")]
		public static unsafe void OnActivityResult (int p0, int p1, global::Android.Content.Intent p2)
		{
			if (id_onActivityResult_IILandroid_content_Intent_ == IntPtr.Zero)
				id_onActivityResult_IILandroid_content_Intent_ = JNIEnv.GetStaticMethodID (class_ref, "onActivityResult", "(IILandroid/content/Intent;)V");
			try {
				// Fills three slots in the order of the JNI signature
				// (IILandroid/content/Intent;): the two ints p0 and p1, then the Intent p2.
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				__args [2] = new JValue (p2);
				JNIEnv.CallStaticVoidMethod  (class_ref, id_onActivityResult_IILandroid_content_Intent_, __args);
			} finally {
			}
		}

		/// <summary>
		/// Caches the static method ID for onCreate.
		/// </summary>
		static IntPtr id_onCreate_Landroid_app_Activity_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.vk.sdk']/class[@name='VKUIHelper']/method[@name='onCreate' and count(parameter)=1 and parameter[1][@type='android.app.Activity']]"
		[global::Android.Runtime.Register ("onCreate", "(Landroid/app/Activity;)V", "")]
		public static unsafe void OnCreate (global::Android.App.Activity p0)
		{
			if (id_onCreate_Landroid_app_Activity_ == IntPtr.Zero)
				id_onCreate_Landroid_app_Activity_ = JNIEnv.GetStaticMethodID (class_ref, "onCreate", "(Landroid/app/Activity;)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				// Forwards the activity to the Java static onCreate. Nothing here enforces any
				// order among OnCreate, OnResume and OnDestroy.
				JNIEnv.CallStaticVoidMethod  (class_ref, id_onCreate_Landroid_app_Activity_, __args);
			} finally {
			}
		}

		static IntPtr id_onDestroy_Landroid_app_Activity_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.vk.sdk']/class[@name='VKUIHelper']/method[@name='onDestroy' and count(parameter)=1 and parameter[1][@type='android.app.Activity']]"
		[global::Android.Runtime.Register ("onDestroy", "(Landroid/app/Activity;)V", "")]
		public static unsafe void OnDestroy (global::Android.App.Activity p0)
		{
			// Looks up the onDestroy method ID once, with the same signature shape as onCreate.
			if (id_onDestroy_Landroid_app_Activity_ == IntPtr.Zero)
				id_onDestroy_Landroid_app_Activity_ = JNIEnv.GetStaticMethodID (class_ref, "onDestroy", "(Landroid/app/Activity;)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				JNIEnv.CallStaticVoidMethod  (class_ref, id_onDestroy_Landroid_app_Activity_, __args);
			} finally {
			}
		}

		static IntPtr id_onResume_Landroid_app_Activity_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.vk.sdk']/class[@name='VKUIHelper']/method[@name='onResume' and count(parameter)=1 and parameter[1][@type='android.app.Activity']]"
		[global::Android.Runtime.Register ("onResume", "(Landroid/app/Activity;)V", "")]
		public static unsafe void OnResume (global::Android.App.Activity p0)
		{
			// Looks up the onResume method ID once, then passes the activity to Java on each call.
			if (id_onResume_Landroid_app_Activity_ == IntPtr.Zero)
				id_onResume_Landroid_app_Activity_ = JNIEnv.GetStaticMethodID (class_ref, "onResume", "(Landroid/app/Activity;)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				JNIEnv.CallStaticVoidMethod  (class_ref, id_onResume_Landroid_app_Activity_, __args);
			} finally {
			}
		}

	}
}

namespace Java.Interop {
	/// <summary>
	/// Holds type-registration helpers used with TypeManager.
	/// </summary>
	internal class __TypeRegistrations {

		/// <summary>
		/// Passes two empty arrays, so this registers no package names and no lookup converters.
		/// </summary>
		public static void RegisterPackages ()
		{
			TypeManager.RegisterPackages (
					new string[]{
					},
					new global::System.Converter<string, global::System.Type>[]{
					});
		}

		/// <summary>
		/// Maps a Java type name to a managed Type through a mapping table.
		/// </summary>
		static global::System.Type Lookup (string[] mappings, string javaType)
		{
			string managedType = TypeManager.LookupTypeMapping (mappings, javaType);
			// Returns null when the mappings have no entry for javaType, without loading any type.
			if (managedType == null)
				return null;
			// Type.GetType with a single string returns null rather than throwing when the name
			// cannot be resolved, so callers must handle null from either step.
			return global::System.Type.GetType (managedType);
		}
	}
}

namespace Com.VK.Sdk.Api.Model {
	/// <summary>
	/// Interface which provides a method to get int id of object
	/// </summary>
	[global::Android.Runtime.Register ("com/vk/sdk/api/model/Identifiable", "", "Com.VK.Sdk.Api.Model.IIdentifiableInvoker")]
	public interface IIdentifiable : IJavaObject {
		/// <summary>
		/// Maps Id to Java getId with signature ()I. Its Register connector names GetGetIdHandler
		/// on IIdentifiableInvoker in the VKAuth-Android assembly.
		/// </summary>
		int Id {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.vk.sdk.api.model']/interface[@name='Identifiable']/method[@name='getId' and count(parameter)=0]"
			[Register ("getId", "()I", "GetGetIdHandler:Com.VK.Sdk.Api.Model.IIdentifiableInvoker, VKAuth-Android")]
			get;
		}

	}
}
