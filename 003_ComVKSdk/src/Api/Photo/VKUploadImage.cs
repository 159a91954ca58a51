/*
 * Wraps a Java image-upload object so managed code can build one from a Bitmap and an
 * image-parameters object, read and write its two object fields, and call its getTmpFile method.
 * The class reference and every JNI member ID are looked up on first use and kept in static
 * fields, so later calls skip the lookup. Managed subclasses work in both directions: construction
 * creates a Java peer of the subclass, and a registered callback lets Java reach a managed
 * override of TmpFile.
 */
using System;
using Android.Runtime;

namespace Com.VK.Sdk.Api.Photo
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.vk.sdk.api.photo']/class[@name='VKUploadImage']"
	[global::Android.Runtime.Register ("com/vk/sdk/api/photo/VKUploadImage", DoNotGenerateAcw=true)]
	public class VKUploadImage : global::Com.VK.Sdk.Api.VKObject {
		static IntPtr mImageData_jfieldId;
		static IntPtr mParameters_jfieldId;
		/// <summary>
		/// Filled by FindClass through the ref argument, so class_ref does the lookup once and then
		/// returns the cached reference.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/vk/sdk/api/photo/VKUploadImage", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType let method wrappers detect a managed subclass, which
		/// they then handle with a nonvirtual Java call so that a base call from an override does
		/// not loop back into that override.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (VKUploadImage); }
		}

		/// <summary>
		/// Wraps an existing Java object; transfer says whether this wrapper takes ownership of the
		/// given reference.
		/// </summary>
		protected VKUploadImage (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static IntPtr id_ctor_Landroid_graphics_Bitmap_Lcom_vk_sdk_api_photo_VKImageParameters_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.vk.sdk.api.photo']/class[@name='VKUploadImage']/constructor[@name='VKUploadImage' and count(parameter)=2 and parameter[1][@type='android.graphics.Bitmap'] and parameter[2][@type='com.vk.sdk.api.photo.VKImageParameters']]"
		[Register (".ctor", "(Landroid/graphics/Bitmap;Lcom/vk/sdk/api/photo/VKImageParameters;)V", "")]
		public unsafe VKUploadImage (global::Android.Graphics.Bitmap p0, global::Com.VK.Sdk.Api.Photo.VKImageParameters p1)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle that is already set means the Java peer exists, for example when Java
			// created the object first, so no second instance is made.
			if (Handle != IntPtr.Zero)
				return;

			// For a managed subclass, the Java type comes from GetType() and the constructor is
			// matched by its signature string, so the subclass's own Java class is instantiated
			// rather than this one.
			if (GetType () != typeof (VKUploadImage)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "(Landroid/graphics/Bitmap;Lcom/vk/sdk/api/photo/VKImageParameters;)V", new JValue (p0), new JValue (p1)),
						JniHandleOwnership.TransferLocalRef);
				// StartCreateInstance allocates the object, and FinishCreateInstance then runs the
				// Java constructor with the same two arguments.
				JNIEnv.FinishCreateInstance (Handle, "(Landroid/graphics/Bitmap;Lcom/vk/sdk/api/photo/VKImageParameters;)V", new JValue (p0), new JValue (p1));
				return;
			}

			if (id_ctor_Landroid_graphics_Bitmap_Lcom_vk_sdk_api_photo_VKImageParameters_ == IntPtr.Zero)
				id_ctor_Landroid_graphics_Bitmap_Lcom_vk_sdk_api_photo_VKImageParameters_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/graphics/Bitmap;Lcom/vk/sdk/api/photo/VKImageParameters;)V");
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_graphics_Bitmap_Lcom_vk_sdk_api_photo_VKImageParameters_, new JValue (p0), new JValue (p1)),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_graphics_Bitmap_Lcom_vk_sdk_api_photo_VKImageParameters_, new JValue (p0), new JValue (p1));
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.vk.sdk.api.photo']/class[@name='VKUploadImage']/field[@name='mImageData']"
		[Register ("mImageData")]
		public global::Android.Graphics.Bitmap MImageData {
			get {
				if (mImageData_jfieldId == IntPtr.Zero)
					mImageData_jfieldId = JNIEnv.GetFieldID (class_ref, "mImageData", "Landroid/graphics/Bitmap;");
				// TransferLocalRef hands the returned local reference to the wrapper, which
				// becomes responsible for releasing it.
				IntPtr __ret = JNIEnv.GetObjectField (Handle, mImageData_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (mImageData_jfieldId == IntPtr.Zero)
					mImageData_jfieldId = JNIEnv.GetFieldID (class_ref, "mImageData", "Landroid/graphics/Bitmap;");
				// The value becomes a fresh local reference just for SetField and is deleted right
				// after, so repeated sets do not pile up local references.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetField (Handle, mImageData_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.vk.sdk.api.photo']/class[@name='VKUploadImage']/field[@name='mParameters']"
		[Register ("mParameters")]
		public global::Com.VK.Sdk.Api.Photo.VKImageParameters MParameters {
			get {
				if (mParameters_jfieldId == IntPtr.Zero)
					mParameters_jfieldId = JNIEnv.GetFieldID (class_ref, "mParameters", "Lcom/vk/sdk/api/photo/VKImageParameters;");
				IntPtr __ret = JNIEnv.GetObjectField (Handle, mParameters_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.VK.Sdk.Api.Photo.VKImageParameters> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (mParameters_jfieldId == IntPtr.Zero)
					mParameters_jfieldId = JNIEnv.GetFieldID (class_ref, "mParameters", "Lcom/vk/sdk/api/photo/VKImageParameters;");
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetField (Handle, mParameters_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		static Delegate cb_getTmpFile;
		/// <summary>
		/// Java calls this delegate when getTmpFile runs on an object whose managed type overrides
		/// TmpFile. The Register attribute on the getter names this method, and the delegate is
		/// created once and then reused.
		/// </summary>
		static Delegate GetGetTmpFileHandler ()
		{
			if (cb_getTmpFile == null)
				cb_getTmpFile = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetTmpFile);
			return cb_getTmpFile;
		}

		static IntPtr n_GetTmpFile (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer is used because the this-reference still belongs to the Java caller.
			// The result goes back as a new local reference.
			global::Com.VK.Sdk.Api.Photo.VKUploadImage __this = global::Java.Lang.Object.GetObject<global::Com.VK.Sdk.Api.Photo.VKUploadImage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.TmpFile);
		}

		static IntPtr id_getTmpFile;
		public virtual unsafe global::Java.IO.File TmpFile {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.vk.sdk.api.photo']/class[@name='VKUploadImage']/method[@name='getTmpFile' and count(parameter)=0]"
			[Register ("getTmpFile", "()Ljava/io/File;", "GetGetTmpFileHandler")]
			get {
				if (id_getTmpFile == IntPtr.Zero)
					id_getTmpFile = JNIEnv.GetMethodID (class_ref, "getTmpFile", "()Ljava/io/File;");
				// On a plain VKUploadImage, Java dispatches the call virtually. On a managed
				// subclass, this class's Java getTmpFile is called directly, and in that branch
				// the method ID is looked up on every call.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Java.IO.File> (JNIEnv.CallObjectMethod  (Handle, id_getTmpFile), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Java.IO.File> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getTmpFile", "()Ljava/io/File;")), JniHandleOwnership.TransferLocalRef);
			}
		}

	}
}
