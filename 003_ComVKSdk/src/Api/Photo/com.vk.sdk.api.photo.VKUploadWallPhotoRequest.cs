/*
 * Wraps a Java upload-request object so managed code can create it from either a Java file or an
 * upload image, each given with a long and an int, and so managed subclasses can override its two
 * request-producing members. Each constructor creates the Java peer through JNI and stores its
 * handle. ServerRequest and GetSaveRequest call into Java, while the static n_ methods carry calls
 * from Java back into managed overrides. All lookups go through class_ref, and each JNI method ID
 * is fetched on first use and kept in a static field.
 */
using System;
using Android.Runtime;
namespace Com.VK.Sdk.Api.Photo
{
	[global::Android.Runtime.Register ("com/vk/sdk/api/photo/VKUploadWallPhotoRequest", DoNotGenerateAcw=true)]
	public class VKUploadWallPhotoRequest : global::Com.VK.Sdk.Api.Photo.VKUploadPhotoBase {
		/// <summary>
		/// Filled in by JNIEnv.FindClass inside class_ref on the first lookup; later lookups reuse
		/// the stored class reference.
		/// </summary>
		internal static IntPtr java_class_handle;

		/// <summary>
		/// Attaches an existing Java reference with the given ownership and creates no Java object;
		/// used when a Java instance is handed to managed code.
		/// </summary>
		protected VKUploadWallPhotoRequest (IntPtr javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}

			[global::Android.Runtime.Register (".ctor", "(Ljava/io/File;JI)V", "")]
		public VKUploadWallPhotoRequest (global::Java.IO.File p0, long p1, int p2)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle means the Java peer already exists, for example when Java built the
			// object and is activating this managed instance, so creating a second Java object
			// here would be wrong.
			if (Handle != IntPtr.Zero)
				return;

			// For a managed subclass the Java object is created from the subclass type given by
			// GetType(), so Java-side calls reach the subclass overrides.
			if (GetType () != typeof (VKUploadWallPhotoRequest)) {
				// StartCreateInstance allocates the object and returns a local reference, and
				// TransferLocalRef makes this instance take over that reference.
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "(Ljava/io/File;JI)V", new JValue (p0), new JValue (p1), new JValue (p2)),
						JniHandleOwnership.TransferLocalRef);
				// FinishCreateInstance runs the Java constructor with the same signature and
				// arguments, so it must follow SetHandle, which gives it a valid Handle.
				JNIEnv.FinishCreateInstance (Handle, "(Ljava/io/File;JI)V", new JValue (p0), new JValue (p1), new JValue (p2));
				return;
			}

			// A zero ID means the constructor has not been looked up yet; after the first lookup
			// every later construction reuses it.
			if (id_ctor_Ljava_io_File_JI == IntPtr.Zero)
				id_ctor_Ljava_io_File_JI = JNIEnv.GetMethodID (class_ref, "<init>", "(Ljava/io/File;JI)V");
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor_Ljava_io_File_JI, new JValue (p0), new JValue (p1), new JValue (p2)),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Ljava_io_File_JI, new JValue (p0), new JValue (p1), new JValue (p2));
		}
		static IntPtr id_ctor_Ljava_io_File_JI;

			/// <summary>
			/// Follows the same steps as the File constructor, with the image wrapper passed as the
			/// first JNI argument and its own cached constructor ID.
			/// </summary>
			[global::Android.Runtime.Register (".ctor", "(Lcom/vk/sdk/api/photo/VKUploadImage;JI)V", "")]
		public VKUploadWallPhotoRequest (global::Com.VK.Sdk.Api.Photo.VKUploadImage p0, long p1, int p2)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			if (GetType () != typeof (VKUploadWallPhotoRequest)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "(Lcom/vk/sdk/api/photo/VKUploadImage;JI)V", new JValue (p0), new JValue (p1), new JValue (p2)),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "(Lcom/vk/sdk/api/photo/VKUploadImage;JI)V", new JValue (p0), new JValue (p1), new JValue (p2));
				return;
			}

			if (id_ctor_Lcom_vk_sdk_api_photo_VKUploadImage_JI == IntPtr.Zero)
				id_ctor_Lcom_vk_sdk_api_photo_VKUploadImage_JI = JNIEnv.GetMethodID (class_ref, "<init>", "(Lcom/vk/sdk/api/photo/VKUploadImage;JI)V");
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor_Lcom_vk_sdk_api_photo_VKUploadImage_JI, new JValue (p0), new JValue (p1), new JValue (p2)),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Lcom_vk_sdk_api_photo_VKUploadImage_JI, new JValue (p0), new JValue (p1), new JValue (p2));
		}
		static IntPtr id_ctor_Lcom_vk_sdk_api_photo_VKUploadImage_JI;

		/// <summary>
		/// Every read calls FindClass, which returns the handle stored in java_class_handle once
		/// the first lookup has filled it.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/vk/sdk/api/photo/VKUploadWallPhotoRequest", ref java_class_handle);
			}
		}

		/// <summary>
		/// Together with ThresholdType, this tells the members below when to call Java
		/// non-virtually, so that a managed override that calls base does not loop back into
		/// itself.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (VKUploadWallPhotoRequest); }
		}

		static Delegate cb_getServerRequest;
		/// <summary>
		/// Supplies the delegate Java invokes for getServerRequest on a managed subclass; it is
		/// built once and held in a static field, which keeps it alive while Java can still call
		/// it.
		/// </summary>
		static Delegate GetGetServerRequestHandler ()
		{
			if (cb_getServerRequest == null)
				cb_getServerRequest = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetServerRequest);
			return cb_getServerRequest;
		}

		/// <summary>
		/// Looks up the managed instance behind native__this without taking ownership, reads the
		/// overridden ServerRequest, and returns a new local reference for Java to own.
		/// </summary>
		static IntPtr n_GetServerRequest (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.VK.Sdk.Api.Photo.VKUploadWallPhotoRequest __this = global::Java.Lang.Object.GetObject<global::Com.VK.Sdk.Api.Photo.VKUploadWallPhotoRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.ServerRequest);
		}

		static IntPtr id_getServerRequest;
		protected override global::Com.VK.Sdk.Api.VKRequest ServerRequest {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.vk.sdk.api.photo']/class[@name='VKUploadWallPhotoRequest']/method[@name='getServerRequest' and count(parameter)=0]"
			[Register ("getServerRequest", "()Lcom/vk/sdk/api/VKRequest;", "GetGetServerRequestHandler")]
			get {
				// The method ID is looked up once and reused on later reads.
				if (id_getServerRequest == IntPtr.Zero)
					id_getServerRequest = JNIEnv.GetMethodID (class_ref, "getServerRequest", "()Lcom/vk/sdk/api/VKRequest;");
				// For this exact type a virtual call is made; for a subclass the call is
				// non-virtual on this class, with its ID looked up on each call, reaching the Java
				// implementation instead of the managed override. The returned local reference is
				// handed to the wrapper.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Com.VK.Sdk.Api.VKRequest> (JNIEnv.CallObjectMethod  (Handle, id_getServerRequest), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Com.VK.Sdk.Api.VKRequest> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getServerRequest", "()Lcom/vk/sdk/api/VKRequest;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getSaveRequest_Lorg_json_JSONObject_;
		static Delegate GetGetSaveRequest_Lorg_json_JSONObject_Handler ()
		{
			if (cb_getSaveRequest_Lorg_json_JSONObject_ == null)
				cb_getSaveRequest_Lorg_json_JSONObject_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetSaveRequest_Lorg_json_JSONObject_);
			return cb_getSaveRequest_Lorg_json_JSONObject_;
		}

		/// <summary>
		/// Both incoming references are borrowed with DoNotTransfer because Java still owns them;
		/// the override's result goes back to Java as a new local reference.
		/// </summary>
		static IntPtr n_GetSaveRequest_Lorg_json_JSONObject_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.VK.Sdk.Api.Photo.VKUploadWallPhotoRequest __this = global::Java.Lang.Object.GetObject<global::Com.VK.Sdk.Api.Photo.VKUploadWallPhotoRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Org.Json.JSONObject p0 = global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.GetSaveRequest (p0));
			return __ret;
		}

		static IntPtr id_getSaveRequest_Lorg_json_JSONObject_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.vk.sdk.api.photo']/class[@name='VKUploadWallPhotoRequest']/method[@name='getSaveRequest' and count(parameter)=1 and parameter[1][@type='org.json.JSONObject']]"
		[Register ("getSaveRequest", "(Lorg/json/JSONObject;)Lcom/vk/sdk/api/VKRequest;", "GetGetSaveRequest_Lorg_json_JSONObject_Handler")]
		protected override global::Com.VK.Sdk.Api.VKRequest GetSaveRequest (global::Org.Json.JSONObject p0)
		{
			// Same pattern as ServerRequest: cached ID, virtual call for this exact type,
			// non-virtual call for subclasses, with p0 passed as the single JNI argument.
			if (id_getSaveRequest_Lorg_json_JSONObject_ == IntPtr.Zero)
				id_getSaveRequest_Lorg_json_JSONObject_ = JNIEnv.GetMethodID (class_ref, "getSaveRequest", "(Lorg/json/JSONObject;)Lcom/vk/sdk/api/VKRequest;");
			global::Com.VK.Sdk.Api.VKRequest __ret;
			if (GetType () == ThresholdType)
				__ret = global::Java.Lang.Object.GetObject<global::Com.VK.Sdk.Api.VKRequest> (JNIEnv.CallObjectMethod  (Handle, id_getSaveRequest_Lorg_json_JSONObject_, new JValue (p0)), JniHandleOwnership.TransferLocalRef);
			else
				__ret = global::Java.Lang.Object.GetObject<global::Com.VK.Sdk.Api.VKRequest> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSaveRequest", "(Lorg/json/JSONObject;)Lcom/vk/sdk/api/VKRequest;"), new JValue (p0)), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}

	}
}
