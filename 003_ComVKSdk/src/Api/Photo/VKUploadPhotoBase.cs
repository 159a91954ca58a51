/*
 * Gives managed code access to an abstract Java photo-upload request: its album, group and user
 * long fields and its image-file field. It also declares ServerRequest and GetSaveRequest, which a
 * subclass implements to return requests, the second built from a JSON object. Java reaches
 * managed implementations through the registered n_ callbacks. VKUploadPhotoBaseInvoker calls the
 * Java implementations for objects that have no managed subclass. A nested type wraps a Java inner
 * operation class built from the outer request and exposes its lastOperation field and start
 * method.
 */
using System;
using Android.Runtime;
using Com.VK.Sdk.Api.HttpClient;

namespace Com.VK.Sdk.Api.Photo
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.vk.sdk.api.photo']/class[@name='VKUploadPhotoBase']"
	[global::Android.Runtime.Register ("com/vk/sdk/api/photo/VKUploadPhotoBase", DoNotGenerateAcw=true)]
	public abstract class VKUploadPhotoBase : global::Com.VK.Sdk.Api.VKRequest {

		// Metadata.xml XPath class reference: path="/api/package[@name='com.vk.sdk.api.photo']/class[@name='VKUploadPhotoBase']"
		[global::Android.Runtime.Register ("com/vk/sdk/api/photo/VKUploadPhotoBase$VKUploadImageOperation", DoNotGenerateAcw=true)]
		protected internal class VKUploadImageOperation : global::Com.VK.Sdk.Api.HttpClient.VKAbstractOperation {
			/// <summary>
			/// JNI field ID for lastOperation, which stays zero until the property is first used.
			/// </summary>
			static IntPtr lastOperation_jfieldId;

			internal static IntPtr java_class_handle;
			/// <summary>
			/// Declared new so the nested class uses its own Java class reference instead of the
			/// inherited one.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("com/vk/sdk/api/photo/VKUploadPhotoBase$VKUploadImageOperation", ref java_class_handle);
				}
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (VKUploadPhotoBase.VKUploadImageOperation); }
			}

			/// <summary>
			/// Wraps an existing Java operation object; transfer sets who owns the reference.
			/// </summary>
			protected VKUploadImageOperation (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			/// <summary>
			/// Constructor ID for the Java inner class, whose single parameter is the enclosing
			/// request.
			/// </summary>
			static IntPtr id_ctor_Lcom_vk_sdk_api_photo_VKUploadPhotoBase_;
			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.vk.sdk.api.photo']/class[@name='VKUploadPhotoBase']/constructor[@name='VKUploadPhotoBase.VKUploadImageOperation' and count(parameter)=1 and parameter[1][@type='com.vk.sdk.api.photo.VKUploadPhotoBase']]"
			[Register (".ctor", "(Lcom/vk/sdk/api/photo/VKUploadPhotoBase;)V", "")]
			protected unsafe VKUploadImageOperation (global::Com.VK.Sdk.Api.Photo.VKUploadPhotoBase __self)
				: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				if (Handle != IntPtr.Zero)
					return;

				// For a managed subclass, the signature is built from the JNI name of the
				// subclass's declaring type, with __self as the one argument. For example, a
				// subclass nested in a type whose JNI name is a/B gets (La/B;)V.
				if (GetType () != typeof (VKUploadPhotoBase.VKUploadImageOperation)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "(L" + JNIEnv.GetJniName (GetType ().DeclaringType) + ";)V", new JValue (__self)),
							JniHandleOwnership.TransferLocalRef);
					// Runs the constructor on the object that StartCreateInstance allocated, using
					// the same signature and argument.
					JNIEnv.FinishCreateInstance (Handle, "(L" + JNIEnv.GetJniName (GetType ().DeclaringType) + ";)V", new JValue (__self));
					return;
				}

				if (id_ctor_Lcom_vk_sdk_api_photo_VKUploadPhotoBase_ == IntPtr.Zero)
					id_ctor_Lcom_vk_sdk_api_photo_VKUploadPhotoBase_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Lcom/vk/sdk/api/photo/VKUploadPhotoBase;)V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor_Lcom_vk_sdk_api_photo_VKUploadPhotoBase_, new JValue (__self)),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Lcom_vk_sdk_api_photo_VKUploadPhotoBase_, new JValue (__self));
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.vk.sdk.api.photo']/class[@name='VKUploadPhotoBase']/field[@name='lastOperation']"
			[Register ("lastOperation")]
			protected global::Com.VK.Sdk.Api.HttpClient.VKAbstractOperation LastOperation {
				get {
					if (lastOperation_jfieldId == IntPtr.Zero)
						lastOperation_jfieldId = JNIEnv.GetFieldID (class_ref, "lastOperation", "Lcom/vk/sdk/api/httpClient/VKAbstractOperation;");
					// TransferLocalRef passes ownership of the returned local reference to the
					// wrapper.
					IntPtr __ret = JNIEnv.GetObjectField (Handle, lastOperation_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.VK.Sdk.Api.HttpClient.VKAbstractOperation> (__ret, JniHandleOwnership.TransferLocalRef);
				}
				set {
					if (lastOperation_jfieldId == IntPtr.Zero)
						lastOperation_jfieldId = JNIEnv.GetFieldID (class_ref, "lastOperation", "Lcom/vk/sdk/api/httpClient/VKAbstractOperation;");
					// The temporary local reference is freed once SetField has stored the value in
					// the Java field.
					IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
					JNIEnv.SetField (Handle, lastOperation_jfieldId, native_value);
					JNIEnv.DeleteLocalRef (native_value);
				}
			}

			static Delegate cb_start;
			/// <summary>
			/// Created once; Java calls through this delegate when start runs on an object whose
			/// managed type overrides Start.
			/// </summary>
			static Delegate GetStartHandler ()
			{
				if (cb_start == null)
					cb_start = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Start);
				return cb_start;
			}

			static void n_Start (IntPtr jnienv, IntPtr native__this)
			{
				// Finds the managed peer without taking the caller's reference, then runs the
				// managed Start, which may be an override.
				global::Com.VK.Sdk.Api.Photo.VKUploadPhotoBase.VKUploadImageOperation __this = global::Java.Lang.Object.GetObject<global::Com.VK.Sdk.Api.Photo.VKUploadPhotoBase.VKUploadImageOperation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.Start ();
			}

			static IntPtr id_start;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.vk.sdk.api.photo']/class[@name='VKUploadPhotoBase']/method[@name='start' and count(parameter)=0]"
			[Register ("start", "()V", "GetStartHandler")]
			public override unsafe void Start ()
			{
				if (id_start == IntPtr.Zero)
					id_start = JNIEnv.GetMethodID (class_ref, "start", "()V");
				// When the runtime type is exactly this class, Java dispatches the call virtually.
				// For a managed subclass, a nonvirtual call reaches this class's Java start, so
				// base.Start() from an override does not recurse into itself.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_start);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "start", "()V"));
			}

		}

		/// <summary>
		/// Cached class reference for the outer Java request class, filled by FindClass on first
		/// read of class_ref.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/vk/sdk/api/photo/VKUploadPhotoBase", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (VKUploadPhotoBase); }
		}

		/// <summary>
		/// Wraps an existing Java request object; the runtime uses this for references coming from
		/// Java.
		/// </summary>
		protected VKUploadPhotoBase (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.vk.sdk.api.photo']/class[@name='VKUploadPhotoBase']/constructor[@name='VKUploadPhotoBase' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe VKUploadPhotoBase ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// An existing handle means the Java peer is already built, so construction stops here.
			if (Handle != IntPtr.Zero)
				return;

			// For a managed subclass, a Java object of the subclass's own peer type is created
			// through the no-argument signature.
			if (GetType () != typeof (VKUploadPhotoBase)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "()V"),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "()V");
				return;
			}

			// The no-argument constructor ID is fetched once and reused.
			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
		}

		/// <summary>
		/// mAlbumId, mGroupId and mUserId are Java long fields (signature J). They are read with
		/// GetLongField and written as plain values, with no local reference to free.
		/// </summary>
		static IntPtr mAlbumId_jfieldId;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.vk.sdk.api.photo']/class[@name='VKUploadPhotoBase']/field[@name='mAlbumId']"
		[Register ("mAlbumId")]
		protected long MAlbumId {
			get {
				if (mAlbumId_jfieldId == IntPtr.Zero)
					mAlbumId_jfieldId = JNIEnv.GetFieldID (class_ref, "mAlbumId", "J");
				return JNIEnv.GetLongField (Handle, mAlbumId_jfieldId);
			}
			set {
				if (mAlbumId_jfieldId == IntPtr.Zero)
					mAlbumId_jfieldId = JNIEnv.GetFieldID (class_ref, "mAlbumId", "J");
				JNIEnv.SetField (Handle, mAlbumId_jfieldId, value);
			}
		}

		static IntPtr mGroupId_jfieldId;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.vk.sdk.api.photo']/class[@name='VKUploadPhotoBase']/field[@name='mGroupId']"
		[Register ("mGroupId")]
		protected long MGroupId {
			get {
				if (mGroupId_jfieldId == IntPtr.Zero)
					mGroupId_jfieldId = JNIEnv.GetFieldID (class_ref, "mGroupId", "J");
				return JNIEnv.GetLongField (Handle, mGroupId_jfieldId);
			}
			set {
				if (mGroupId_jfieldId == IntPtr.Zero)
					mGroupId_jfieldId = JNIEnv.GetFieldID (class_ref, "mGroupId", "J");
				JNIEnv.SetField (Handle, mGroupId_jfieldId, value);
			}
		}

		static IntPtr mImage_jfieldId;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.vk.sdk.api.photo']/class[@name='VKUploadPhotoBase']/field[@name='mImage']"
		[Register ("mImage")]
		protected global::Java.IO.File MImage {
			get {
				if (mImage_jfieldId == IntPtr.Zero)
					mImage_jfieldId = JNIEnv.GetFieldID (class_ref, "mImage", "Ljava/io/File;");
				IntPtr __ret = JNIEnv.GetObjectField (Handle, mImage_jfieldId);
				// TransferLocalRef hands ownership of the returned file reference to the wrapper.
				return global::Java.Lang.Object.GetObject<global::Java.IO.File> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (mImage_jfieldId == IntPtr.Zero)
					mImage_jfieldId = JNIEnv.GetFieldID (class_ref, "mImage", "Ljava/io/File;");
				// Converts the File to a temporary local reference and deletes it right after the
				// store.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetField (Handle, mImage_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		static IntPtr mUserId_jfieldId;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.vk.sdk.api.photo']/class[@name='VKUploadPhotoBase']/field[@name='mUserId']"
		[Register ("mUserId")]
		protected long MUserId {
			get {
				if (mUserId_jfieldId == IntPtr.Zero)
					mUserId_jfieldId = JNIEnv.GetFieldID (class_ref, "mUserId", "J");
				return JNIEnv.GetLongField (Handle, mUserId_jfieldId);
			}
			set {
				if (mUserId_jfieldId == IntPtr.Zero)
					mUserId_jfieldId = JNIEnv.GetFieldID (class_ref, "mUserId", "J");
				JNIEnv.SetField (Handle, mUserId_jfieldId, value);
			}
		}

		static Delegate cb_getServerRequest;
		/// <summary>
		/// Java calls this delegate to reach a managed ServerRequest implementation. It is created
		/// on first use and kept.
		/// </summary>
		static Delegate GetGetServerRequestHandler ()
		{
			if (cb_getServerRequest == null)
				cb_getServerRequest = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetServerRequest);
			return cb_getServerRequest;
		}

		static IntPtr n_GetServerRequest (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.VK.Sdk.Api.Photo.VKUploadPhotoBase __this = global::Java.Lang.Object.GetObject<global::Com.VK.Sdk.Api.Photo.VKUploadPhotoBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed request becomes a new local reference that is returned to the Java
			// caller.
			return JNIEnv.ToLocalJniHandle (__this.ServerRequest);
		}

		/// <summary>
		/// A managed subclass must supply this request; Java reaches it through n_GetServerRequest.
		/// </summary>
		protected abstract global::Com.VK.Sdk.Api.VKRequest ServerRequest {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.vk.sdk.api.photo']/class[@name='VKUploadPhotoBase']/method[@name='getServerRequest' and count(parameter)=0]"
			[Register ("getServerRequest", "()Lcom/vk/sdk/api/VKRequest;", "GetGetServerRequestHandler")]
			get;
		}

		static Delegate cb_getSaveRequest_Lorg_json_JSONObject_;
		/// <summary>
		/// Java calls this delegate to reach a managed GetSaveRequest override; it is built once.
		/// </summary>
		static Delegate GetGetSaveRequest_Lorg_json_JSONObject_Handler ()
		{
			if (cb_getSaveRequest_Lorg_json_JSONObject_ == null)
				cb_getSaveRequest_Lorg_json_JSONObject_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetSaveRequest_Lorg_json_JSONObject_);
			return cb_getSaveRequest_Lorg_json_JSONObject_;
		}

		static IntPtr n_GetSaveRequest_Lorg_json_JSONObject_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.VK.Sdk.Api.Photo.VKUploadPhotoBase __this = global::Java.Lang.Object.GetObject<global::Com.VK.Sdk.Api.Photo.VKUploadPhotoBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The JSON argument is wrapped with DoNotTransfer because the Java caller still owns
			// that reference.
			global::Org.Json.JSONObject p0 = global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (native_p0, JniHandleOwnership.DoNotTransfer);
			// The managed override builds the request from the JSON object, and its result becomes
			// a local reference for Java.
			global::Com.VK.Sdk.Api.VKRequest __ret = __this.GetSaveRequest (p0);
			return JNIEnv.ToLocalJniHandle (__ret);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.vk.sdk.api.photo']/class[@name='VKUploadPhotoBase']/method[@name='getSaveRequest' and count(parameter)=1 and parameter[1][@type='org.json.JSONObject']]"
		[Register ("getSaveRequest", "(Lorg/json/JSONObject;)Lcom/vk/sdk/api/VKRequest;", "GetGetSaveRequest_Lorg_json_JSONObject_Handler")]
		protected abstract global::Com.VK.Sdk.Api.VKRequest GetSaveRequest (global::Org.Json.JSONObject p0);

	}

	/// <summary>
	/// Concrete wrapper for a Java object of this abstract type that has no managed subclass. It is
	/// registered under the same Java class name, and its overrides forward to the Java methods.
	/// </summary>
	[global::Android.Runtime.Register ("com/vk/sdk/api/photo/VKUploadPhotoBase", DoNotGenerateAcw=true)]
	internal class VKUploadPhotoBaseInvoker : VKUploadPhotoBase {

		/// <summary>
		/// Matches GetType() on invoker instances, so inherited wrappers that test against
		/// ThresholdType take the virtual-call branch.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (VKUploadPhotoBaseInvoker); }
		}

		public VKUploadPhotoBaseInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}
		static IntPtr id_getServerRequest;
		protected override unsafe global::Com.VK.Sdk.Api.VKRequest ServerRequest {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.vk.sdk.api.photo']/class[@name='VKUploadPhotoBase']/method[@name='getServerRequest' and count(parameter)=0]"
			[Register ("getServerRequest", "()Lcom/vk/sdk/api/VKRequest;", "GetGetServerRequestHandler")]
			get {
				if (id_getServerRequest == IntPtr.Zero)
					id_getServerRequest = JNIEnv.GetMethodID (class_ref, "getServerRequest", "()Lcom/vk/sdk/api/VKRequest;");
				// CallObjectMethod dispatches virtually, so the Java subclass's getServerRequest
				// runs even though the ID was looked up on the base class.
				return global::Java.Lang.Object.GetObject<global::Com.VK.Sdk.Api.VKRequest> (JNIEnv.CallObjectMethod  (Handle, id_getServerRequest), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_getSaveRequest_Lorg_json_JSONObject_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.vk.sdk.api.photo']/class[@name='VKUploadPhotoBase']/method[@name='getSaveRequest' and count(parameter)=1 and parameter[1][@type='org.json.JSONObject']]"
		[Register ("getSaveRequest", "(Lorg/json/JSONObject;)Lcom/vk/sdk/api/VKRequest;", "GetGetSaveRequest_Lorg_json_JSONObject_Handler")]
		protected override global::Com.VK.Sdk.Api.VKRequest GetSaveRequest (global::Org.Json.JSONObject p0)
		{
			if (id_getSaveRequest_Lorg_json_JSONObject_ == IntPtr.Zero)
				id_getSaveRequest_Lorg_json_JSONObject_ = JNIEnv.GetMethodID (class_ref, "getSaveRequest", "(Lorg/json/JSONObject;)Lcom/vk/sdk/api/VKRequest;");
			// Passes the JSON object as a JValue and wraps the Java request that comes back,
			// taking ownership of its local reference.
			global::Com.VK.Sdk.Api.VKRequest __ret = global::Java.Lang.Object.GetObject<global::Com.VK.Sdk.Api.VKRequest> (JNIEnv.CallObjectMethod  (Handle, id_getSaveRequest_Lorg_json_JSONObject_, new JValue (p0)), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}

	}

}
