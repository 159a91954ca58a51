/*
 * Wraps the Java class com/vk/sdk/api/VKBatchRequest so managed code can build a batch from an
 * array of VKRequest objects, start it with a listener, cancel it, and hand it errors and
 * responses. Each managed method looks up its JNI method or field ID once, keeps it in a static
 * field, then forwards the call to Java through the object's Handle. Calls coming from Java enter
 * through the static n_ methods, which find the managed wrapper and call the matching virtual
 * method, so a managed override runs. The nested abstract VKBatchRequestListener is wrapped the
 * same way, and VKBatchRequestListenerInvoker gives a concrete type for wrapping a Java listener
 * that has no managed subclass.
 */
using System;
using Android.Runtime;

namespace Com.VK.Sdk.Api
{
	/// <summary>
	/// <para>Представляет запрос к VK API, который позволяет обработать несколько запросов одновременно</para>
	/// </summary>
	/// <java-name>
	/// com/vk/sdk/api/VKBatchRequest
	/// </java-name>
	[global::Android.Runtime.Register ("com/vk/sdk/api/VKBatchRequest", DoNotGenerateAcw=true)]
	public class VKBatchRequest : global::Com.VK.Sdk.Api.VKObject {
		/// <summary>
		/// Cached JNI ID of the Java requestListener field; zero until the RequestListener getter
		/// or setter first looks it up, after which both accessors reuse it.
		/// </summary>
		static IntPtr requestListener_jfieldId;

		/// <summary>
		/// FindClass fills this in through its ref argument, so class_ref only searches for the
		/// Java class while this is still zero.
		/// </summary>
		internal static new IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/vk/sdk/api/VKBatchRequest", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType name the Java class and managed type this wrapper binds
		/// directly; every method below compares GetType() with ThresholdType to choose a virtual
		/// or a non-virtual Java call.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (VKBatchRequest); }
		}

		/// <summary>
		/// Wraps a Java object that already exists; transfer tells whether this wrapper takes over
		/// the given JNI reference.
		/// </summary>
		protected VKBatchRequest (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Cached ID of the Java constructor taking a VKRequest array, looked up on the first
		/// construction of an exact VKBatchRequest.
		/// </summary>
		static IntPtr id_ctor_arrayLcom_vk_sdk_api_VKRequest_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.vk.sdk.api']/class[@name='VKBatchRequest']/constructor[@name='VKBatchRequest' and count(parameter)=1 and parameter[1][@type='com.vk.sdk.api.VKRequest[]']]"
		[Register (".ctor", "([Lcom/vk/sdk/api/VKRequest;)V", "")]
		public VKBatchRequest (params global::Com.VK.Sdk.Api.VKRequest[] p0)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// When a Java object is already attached, no second one is created.
			if (Handle != IntPtr.Zero)
				return;

			// The managed requests are copied into a new Java array that both construction paths
			// below pass as the single argument.
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			// A managed subclass needs a Java object of its own Java type, so it is created from
			// GetType() by signature rather than from class_ref and the cached constructor ID.
			if (GetType () != typeof (VKBatchRequest)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "([Lcom/vk/sdk/api/VKRequest;)V", new JValue (native_p0)),
						JniHandleOwnership.TransferLocalRef);
				// SetHandle runs before FinishCreateInstance invokes the Java constructor, so the
				// wrapper is already bound to the Java object while that constructor runs.
				JNIEnv.FinishCreateInstance (Handle, "([Lcom/vk/sdk/api/VKRequest;)V", new JValue (native_p0));
				// Copying back lets p0 see any change the Java constructor made to the array's
				// elements; with a null p0 there is no array to copy back or release.
				if (p0 != null) {
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
				}
				return;
			}

			// Exact VKBatchRequest path: the constructor ID is looked up once and reused by later
			// instances.
			if (id_ctor_arrayLcom_vk_sdk_api_VKRequest_ == IntPtr.Zero)
				id_ctor_arrayLcom_vk_sdk_api_VKRequest_ = JNIEnv.GetMethodID (class_ref, "<init>", "([Lcom/vk/sdk/api/VKRequest;)V");
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor_arrayLcom_vk_sdk_api_VKRequest_, new JValue (native_p0)),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_arrayLcom_vk_sdk_api_VKRequest_, new JValue (native_p0));
			if (p0 != null) {
				JNIEnv.CopyArray (native_p0, p0);
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.vk.sdk.api']/class[@name='VKBatchRequest']/field[@name='requestListener']"
		[Register ("requestListener")]
		public global::Com.VK.Sdk.Api.VKBatchRequest.VKBatchRequestListener RequestListener {
			// Each read fetches the Java field anew and returns its managed wrapper;
			// TransferLocalRef lets that wrapper take over the local reference GetObjectField
			// returned.
			get {
				if (requestListener_jfieldId == IntPtr.Zero)
					requestListener_jfieldId = JNIEnv.GetFieldID (class_ref, "requestListener", "Lcom/vk/sdk/api/VKBatchRequest$VKBatchRequestListener;");
				IntPtr __ret = JNIEnv.GetObjectField (Handle, requestListener_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.VK.Sdk.Api.VKBatchRequest.VKBatchRequestListener> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (requestListener_jfieldId == IntPtr.Zero)
					requestListener_jfieldId = JNIEnv.GetFieldID (class_ref, "requestListener", "Lcom/vk/sdk/api/VKBatchRequest$VKBatchRequestListener;");
				// A local reference to value exists only for the SetField call and is deleted
				// right after, so repeated sets do not pile up local references.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetField (Handle, requestListener_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		/// <summary>
		/// Delegate through which Java reaches n_Cancel; created on first request and kept so the
		/// same delegate is reused.
		/// </summary>
		static Delegate cb_cancel;
		#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on Cancel; returns the cached delegate, building it on
		/// first use.
		/// </summary>
		static Delegate GetCancelHandler ()
		{
			if (cb_cancel == null)
				cb_cancel = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Cancel);
			return cb_cancel;
		}

		/// <summary>
		/// Entry from Java for cancel: finds the managed wrapper without taking ownership of the
		/// reference, since Java still owns it, and calls the virtual Cancel so an override runs.
		/// </summary>
		static void n_Cancel (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.VK.Sdk.Api.VKBatchRequest __this = global::Java.Lang.Object.GetObject<global::Com.VK.Sdk.Api.VKBatchRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Cancel ();
		}
		#pragma warning restore 0169

		static IntPtr id_cancel;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.vk.sdk.api']/class[@name='VKBatchRequest']/method[@name='cancel' and count(parameter)=0]"
		[Register ("cancel", "()V", "GetCancelHandler")]
		public virtual void Cancel ()
		{
			if (id_cancel == IntPtr.Zero)
				id_cancel = JNIEnv.GetMethodID (class_ref, "cancel", "()V");
			// An exact VKBatchRequest gets a virtual call and Java picks the implementation; for a
			// managed subclass the non-virtual call on ThresholdClass runs the Java cancel of
			// VKBatchRequest itself, because a virtual call would come back into the override and
			// recurse.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_cancel);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "cancel", "()V"));
		}

		/// <summary>
		/// Cached delegate for Java calls of executeWithListener, built on first request.
		/// </summary>
		static Delegate cb_executeWithListener_Lcom_vk_sdk_api_VKBatchRequest_VKBatchRequestListener_;
		#pragma warning disable 0169
		static Delegate GetExecuteWithListener_Lcom_vk_sdk_api_VKBatchRequest_VKBatchRequestListener_Handler ()
		{
			if (cb_executeWithListener_Lcom_vk_sdk_api_VKBatchRequest_VKBatchRequestListener_ == null)
				cb_executeWithListener_Lcom_vk_sdk_api_VKBatchRequest_VKBatchRequestListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_ExecuteWithListener_Lcom_vk_sdk_api_VKBatchRequest_VKBatchRequestListener_);
			return cb_executeWithListener_Lcom_vk_sdk_api_VKBatchRequest_VKBatchRequestListener_;
		}

		/// <summary>
		/// Both the batch and the listener argument are resolved with DoNotTransfer, so Java keeps
		/// owning the references it passed in.
		/// </summary>
		static void n_ExecuteWithListener_Lcom_vk_sdk_api_VKBatchRequest_VKBatchRequestListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.VK.Sdk.Api.VKBatchRequest __this = global::Java.Lang.Object.GetObject<global::Com.VK.Sdk.Api.VKBatchRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.VK.Sdk.Api.VKBatchRequest.VKBatchRequestListener p0 = global::Java.Lang.Object.GetObject<global::Com.VK.Sdk.Api.VKBatchRequest.VKBatchRequestListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.ExecuteWithListener (p0);
		}
		#pragma warning restore 0169

		static IntPtr id_executeWithListener_Lcom_vk_sdk_api_VKBatchRequest_VKBatchRequestListener_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.vk.sdk.api']/class[@name='VKBatchRequest']/method[@name='executeWithListener' and count(parameter)=1 and parameter[1][@type='com.vk.sdk.api.VKBatchRequest.VKBatchRequestListener']]"
		[Register ("executeWithListener", "(Lcom/vk/sdk/api/VKBatchRequest$VKBatchRequestListener;)V", "GetExecuteWithListener_Lcom_vk_sdk_api_VKBatchRequest_VKBatchRequestListener_Handler")]
		public virtual void ExecuteWithListener (global::Com.VK.Sdk.Api.VKBatchRequest.VKBatchRequestListener p0)
		{
			if (id_executeWithListener_Lcom_vk_sdk_api_VKBatchRequest_VKBatchRequestListener_ == IntPtr.Zero)
				id_executeWithListener_Lcom_vk_sdk_api_VKBatchRequest_VKBatchRequestListener_ = JNIEnv.GetMethodID (class_ref, "executeWithListener", "(Lcom/vk/sdk/api/VKBatchRequest$VKBatchRequestListener;)V");
			// Same dispatch rule as Cancel, with the listener passed as the single argument.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_executeWithListener_Lcom_vk_sdk_api_VKBatchRequest_VKBatchRequestListener_, new JValue (p0));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "executeWithListener", "(Lcom/vk/sdk/api/VKBatchRequest$VKBatchRequestListener;)V"), new JValue (p0));
		}

		/// <summary>
		/// Cached delegate for Java calls of provideError, built on first request.
		/// </summary>
		static Delegate cb_provideError_Lcom_vk_sdk_api_VKError_;
		#pragma warning disable 0169
		static Delegate GetProvideError_Lcom_vk_sdk_api_VKError_Handler ()
		{
			if (cb_provideError_Lcom_vk_sdk_api_VKError_ == null)
				cb_provideError_Lcom_vk_sdk_api_VKError_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_ProvideError_Lcom_vk_sdk_api_VKError_);
			return cb_provideError_Lcom_vk_sdk_api_VKError_;
		}

		/// <summary>
		/// Resolves the batch and the VKError without taking ownership, then calls the protected
		/// virtual ProvideError so a managed override receives the error.
		/// </summary>
		static void n_ProvideError_Lcom_vk_sdk_api_VKError_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.VK.Sdk.Api.VKBatchRequest __this = global::Java.Lang.Object.GetObject<global::Com.VK.Sdk.Api.VKBatchRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.VK.Sdk.Api.VKError p0 = global::Java.Lang.Object.GetObject<global::Com.VK.Sdk.Api.VKError> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.ProvideError (p0);
		}
		#pragma warning restore 0169

		static IntPtr id_provideError_Lcom_vk_sdk_api_VKError_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.vk.sdk.api']/class[@name='VKBatchRequest']/method[@name='provideError' and count(parameter)=1 and parameter[1][@type='com.vk.sdk.api.VKError']]"
		[Register ("provideError", "(Lcom/vk/sdk/api/VKError;)V", "GetProvideError_Lcom_vk_sdk_api_VKError_Handler")]
		protected virtual void ProvideError (global::Com.VK.Sdk.Api.VKError p0)
		{
			if (id_provideError_Lcom_vk_sdk_api_VKError_ == IntPtr.Zero)
				id_provideError_Lcom_vk_sdk_api_VKError_ = JNIEnv.GetMethodID (class_ref, "provideError", "(Lcom/vk/sdk/api/VKError;)V");
			// ProvideError is protected, so only subclasses call it from managed code; an exact
			// VKBatchRequest gets a virtual call, a subclass the non-virtual call that runs the
			// Java base method.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_provideError_Lcom_vk_sdk_api_VKError_, new JValue (p0));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "provideError", "(Lcom/vk/sdk/api/VKError;)V"), new JValue (p0));
		}

		/// <summary>
		/// Cached delegate for Java calls of provideResponse, built on first request.
		/// </summary>
		static Delegate cb_provideResponse_Lcom_vk_sdk_api_VKResponse_;
		#pragma warning disable 0169
		static Delegate GetProvideResponse_Lcom_vk_sdk_api_VKResponse_Handler ()
		{
			if (cb_provideResponse_Lcom_vk_sdk_api_VKResponse_ == null)
				cb_provideResponse_Lcom_vk_sdk_api_VKResponse_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_ProvideResponse_Lcom_vk_sdk_api_VKResponse_);
			return cb_provideResponse_Lcom_vk_sdk_api_VKResponse_;
		}

		/// <summary>
		/// Resolves the batch and the VKResponse without taking ownership and passes the response
		/// to the virtual ProvideResponse.
		/// </summary>
		static void n_ProvideResponse_Lcom_vk_sdk_api_VKResponse_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.VK.Sdk.Api.VKBatchRequest __this = global::Java.Lang.Object.GetObject<global::Com.VK.Sdk.Api.VKBatchRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.VK.Sdk.Api.VKResponse p0 = global::Java.Lang.Object.GetObject<global::Com.VK.Sdk.Api.VKResponse> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.ProvideResponse (p0);
		}
		#pragma warning restore 0169

		static IntPtr id_provideResponse_Lcom_vk_sdk_api_VKResponse_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.vk.sdk.api']/class[@name='VKBatchRequest']/method[@name='provideResponse' and count(parameter)=1 and parameter[1][@type='com.vk.sdk.api.VKResponse']]"
		[Register ("provideResponse", "(Lcom/vk/sdk/api/VKResponse;)V", "GetProvideResponse_Lcom_vk_sdk_api_VKResponse_Handler")]
		protected virtual void ProvideResponse (global::Com.VK.Sdk.Api.VKResponse p0)
		{
			if (id_provideResponse_Lcom_vk_sdk_api_VKResponse_ == IntPtr.Zero)
				id_provideResponse_Lcom_vk_sdk_api_VKResponse_ = JNIEnv.GetMethodID (class_ref, "provideResponse", "(Lcom/vk/sdk/api/VKResponse;)V");
			// Same dispatch rule as ProvideError, with the VKResponse as the single argument.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_provideResponse_Lcom_vk_sdk_api_VKResponse_, new JValue (p0));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "provideResponse", "(Lcom/vk/sdk/api/VKResponse;)V"), new JValue (p0));
		}

		/// <summary>
		/// Abstract wrapper of the Java listener; a managed subclass overrides OnComplete and
		/// OnError, and Java reaches those overrides through the n_ methods below.
		/// </summary>
		[Register ("com/vk/sdk/api/VKBatchRequest$VKBatchRequestListener", DoNotGenerateAcw=true)]
		public abstract class VKBatchRequestListener : global::Java.Lang.Object {
			/// <summary>
			/// Separate from the outer class's handle; holds the listener's own Java class
			/// reference once FindClass has found it.
			/// </summary>
			internal static new IntPtr java_class_handle;
			internal static new IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("com/vk/sdk/api/VKBatchRequest$VKBatchRequestListener", ref java_class_handle);
				}
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (VKBatchRequestListener); }
			}

			/// <summary>
			/// Wraps an existing Java listener; the invoker below constructs itself through this.
			/// </summary>
			protected VKBatchRequestListener (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			static IntPtr id_ctor;
			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.vk.sdk.api']/class[@name='VKBatchRequest.VKBatchRequestListener']/constructor[@name='VKBatchRequest.VKBatchRequestListener' and count(parameter)=0]"
			[Register (".ctor", "()V", "")]
			public VKBatchRequestListener ()
				: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// When a Java object is already attached, nothing more is created.
				if (Handle != IntPtr.Zero)
					return;

				// A subclass is created from its own Java type by signature; the path after this
				// block uses the cached ID of the listener's no-argument constructor.
				if (GetType () != typeof (VKBatchRequestListener)) {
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
			}

			static Delegate cb_onComplete_arrayLcom_vk_sdk_api_VKResponse_;
			#pragma warning disable 0169
			static Delegate GetOnComplete_arrayLcom_vk_sdk_api_VKResponse_Handler ()
			{
				if (cb_onComplete_arrayLcom_vk_sdk_api_VKResponse_ == null)
					cb_onComplete_arrayLcom_vk_sdk_api_VKResponse_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnComplete_arrayLcom_vk_sdk_api_VKResponse_);
				return cb_onComplete_arrayLcom_vk_sdk_api_VKResponse_;
			}

			/// <summary>
			/// Converts the Java response array into a managed VKResponse array, calls the
			/// override, then copies that array back into the Java one so element changes made in
			/// OnComplete reach the Java caller; a null array is passed through and nothing is
			/// copied back.
			/// </summary>
			static void n_OnComplete_arrayLcom_vk_sdk_api_VKResponse_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.VK.Sdk.Api.VKBatchRequest.VKBatchRequestListener __this = global::Java.Lang.Object.GetObject<global::Com.VK.Sdk.Api.VKBatchRequest.VKBatchRequestListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Com.VK.Sdk.Api.VKResponse[] p0 = (global::Com.VK.Sdk.Api.VKResponse[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (global::Com.VK.Sdk.Api.VKResponse));
				__this.OnComplete (p0);
				if (p0 != null)
					JNIEnv.CopyArray (p0, native_p0);
			}
			#pragma warning restore 0169

			static IntPtr id_onComplete_arrayLcom_vk_sdk_api_VKResponse_;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.vk.sdk.api']/class[@name='VKBatchRequest.VKBatchRequestListener']/method[@name='onComplete' and count(parameter)=1 and parameter[1][@type='com.vk.sdk.api.VKResponse[]']]"
			[Register ("onComplete", "([Lcom/vk/sdk/api/VKResponse;)V", "GetOnComplete_arrayLcom_vk_sdk_api_VKResponse_Handler")]
			public virtual void OnComplete (global::Com.VK.Sdk.Api.VKResponse[] p0)
			{
				if (id_onComplete_arrayLcom_vk_sdk_api_VKResponse_ == IntPtr.Zero)
					id_onComplete_arrayLcom_vk_sdk_api_VKResponse_ = JNIEnv.GetMethodID (class_ref, "onComplete", "([Lcom/vk/sdk/api/VKResponse;)V");
				// The responses are copied into a new Java array for the call; afterwards the Java
				// array's contents are copied back into p0 and the local reference is released,
				// which only happens for a non-null p0.
				IntPtr native_p0 = JNIEnv.NewArray (p0);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_onComplete_arrayLcom_vk_sdk_api_VKResponse_, new JValue (native_p0));
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onComplete", "([Lcom/vk/sdk/api/VKResponse;)V"), new JValue (native_p0));
				if (p0 != null) {
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			/// <summary>
			/// Cached delegate for Java calls of onError, built on first request.
			/// </summary>
			static Delegate cb_onError_Lcom_vk_sdk_api_VKError_;
			#pragma warning disable 0169
			static Delegate GetOnError_Lcom_vk_sdk_api_VKError_Handler ()
			{
				if (cb_onError_Lcom_vk_sdk_api_VKError_ == null)
					cb_onError_Lcom_vk_sdk_api_VKError_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnError_Lcom_vk_sdk_api_VKError_);
				return cb_onError_Lcom_vk_sdk_api_VKError_;
			}

			/// <summary>
			/// Resolves the listener and the VKError without taking ownership and calls the virtual
			/// OnError so a managed override handles the error.
			/// </summary>
			static void n_OnError_Lcom_vk_sdk_api_VKError_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.VK.Sdk.Api.VKBatchRequest.VKBatchRequestListener __this = global::Java.Lang.Object.GetObject<global::Com.VK.Sdk.Api.VKBatchRequest.VKBatchRequestListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Com.VK.Sdk.Api.VKError p0 = global::Java.Lang.Object.GetObject<global::Com.VK.Sdk.Api.VKError> (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.OnError (p0);
			}
			#pragma warning restore 0169

			static IntPtr id_onError_Lcom_vk_sdk_api_VKError_;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.vk.sdk.api']/class[@name='VKBatchRequest.VKBatchRequestListener']/method[@name='onError' and count(parameter)=1 and parameter[1][@type='com.vk.sdk.api.VKError']]"
			[Register ("onError", "(Lcom/vk/sdk/api/VKError;)V", "GetOnError_Lcom_vk_sdk_api_VKError_Handler")]
			public virtual void OnError (global::Com.VK.Sdk.Api.VKError p0)
			{
				if (id_onError_Lcom_vk_sdk_api_VKError_ == IntPtr.Zero)
					id_onError_Lcom_vk_sdk_api_VKError_ = JNIEnv.GetMethodID (class_ref, "onError", "(Lcom/vk/sdk/api/VKError;)V");
				// An exact listener type gets a virtual call; a managed subclass gets a
				// non-virtual call to the Java onError on ThresholdClass, which keeps a base call
				// from re-entering the override.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_onError_Lcom_vk_sdk_api_VKError_, new JValue (p0));
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onError", "(Lcom/vk/sdk/api/VKError;)V"), new JValue (p0));
			}

		}

		/// <summary>
		/// Concrete listener with the same Java name, able to wrap a Java listener object that has
		/// no managed subclass; its ThresholdType is its own type, so GetType() equals
		/// ThresholdType and OnComplete and OnError make virtual Java calls.
		/// </summary>
		[global::Android.Runtime.Register ("com/vk/sdk/api/VKBatchRequest$VKBatchRequestListener", DoNotGenerateAcw=true)]
		internal class VKBatchRequestListenerInvoker : VKBatchRequestListener {

			public VKBatchRequestListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

			protected override global::System.Type ThresholdType {
				get { return typeof (VKBatchRequestListenerInvoker); }
			}
		}
	}
}
