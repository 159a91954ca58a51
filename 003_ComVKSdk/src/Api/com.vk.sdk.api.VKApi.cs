/*
 * Exposes a Java class's static entry points to managed code. Friends, Photos, Users and Wall
 * return objects for those method groups, and the four upload factories each return a VKRequest
 * built from an upload image or a Java file together with a long and an int. Each static method
 * resolves its JNI method ID once, calls the Java static method on class_ref, and wraps the
 * returned local reference in a managed object. A parameterless constructor creates an instance,
 * but none of the static members needs one.
 */
using System;
using Android.Runtime;
namespace Com.VK.Sdk.Api
{
	[global::Android.Runtime.Register ("com/vk/sdk/api/VKApi", DoNotGenerateAcw=true)]
	public class VKApi : global::Java.Lang.Object {
		/// <summary>
		/// Filled in by JNIEnv.FindClass on the first class_ref read, then reused for every static
		/// call and constructor lookup.
		/// </summary>
		internal static IntPtr java_class_handle;

		/// <summary>
		/// Wraps an existing Java reference with the given ownership; no new Java object is
		/// created.
		/// </summary>
		protected VKApi (IntPtr javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}


		/// <summary>
		/// ID of the Java no-argument constructor, looked up only when this exact type is
		/// constructed.
		/// </summary>
		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.vk.sdk.api']/class[@name='VKApi']/constructor[@name='VKApi' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe VKApi ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle already set means Java created the object and activated this instance, so
			// construction must stop here.
			if (Handle != IntPtr.Zero)
				return;

			// A managed subclass is created from its own Java type, found through GetType(),
			// rather than from this class.
			if (GetType () != typeof (VKApi)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "()V"),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "()V");
				return;
			}

			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			// The local reference from StartCreateInstance is taken over by this instance before
			// FinishCreateInstance runs the constructor on it.
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
		}

		/// <summary>
		/// Each read goes through FindClass, which fills java_class_handle once and returns it
		/// afterwards.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/vk/sdk/api/VKApi", ref java_class_handle);
			}
		}

		/// <summary>
		/// These threshold members tell the base type which class and managed type mark the
		/// non-virtual call boundary for subclasses.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (VKApi); }
		}

		/// <summary>
		/// Static method IDs like this one start at zero and are set on the first call to the
		/// matching method.
		/// </summary>
		static IntPtr id_friends;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.vk.sdk.api']/class[@name='VKApi']/method[@name='friends' and count(parameter)=0]"
		[Register ("friends", "()Lcom/vk/sdk/api/methods/VKApiFriends;", "")]
		public static unsafe global::Com.VK.Sdk.Api.Methods.VKApiFriends Friends ()
		{
			if (id_friends == IntPtr.Zero)
				id_friends = JNIEnv.GetStaticMethodID (class_ref, "friends", "()Lcom/vk/sdk/api/methods/VKApiFriends;");
			// The static call needs no instance; the result's local reference is transferred to
			// the returned wrapper, which owns it from then on.
			return global::Java.Lang.Object.GetObject<global::Com.VK.Sdk.Api.Methods.VKApiFriends> (JNIEnv.CallStaticObjectMethod  (class_ref, id_friends), JniHandleOwnership.TransferLocalRef);
		}

		static IntPtr id_photos;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.vk.sdk.api']/class[@name='VKApi']/method[@name='photos' and count(parameter)=0]"
		[Register ("photos", "()Lcom/vk/sdk/api/methods/VKApiPhotos;", "")]
		public static unsafe global::Com.VK.Sdk.Api.Methods.VKApiPhotos Photos ()
		{
			if (id_photos == IntPtr.Zero)
				id_photos = JNIEnv.GetStaticMethodID (class_ref, "photos", "()Lcom/vk/sdk/api/methods/VKApiPhotos;");
			return global::Java.Lang.Object.GetObject<global::Com.VK.Sdk.Api.Methods.VKApiPhotos> (JNIEnv.CallStaticObjectMethod  (class_ref, id_photos), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// The two UploadAlbumPhotoRequest overloads differ only in their first argument, so each
		/// keeps its own method ID under a different JNI signature.
		/// </summary>
		static IntPtr id_uploadAlbumPhotoRequest_Lcom_vk_sdk_api_photo_VKUploadImage_JI;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.vk.sdk.api']/class[@name='VKApi']/method[@name='uploadAlbumPhotoRequest' and count(parameter)=3 and parameter[1][@type='com.vk.sdk.api.photo.VKUploadImage'] and parameter[2][@type='long'] and parameter[3][@type='int']]"
		[Register ("uploadAlbumPhotoRequest", "(Lcom/vk/sdk/api/photo/VKUploadImage;JI)Lcom/vk/sdk/api/VKRequest;", "")]
		public static unsafe global::Com.VK.Sdk.Api.VKRequest UploadAlbumPhotoRequest (global::Com.VK.Sdk.Api.Photo.VKUploadImage p0, long p1, int p2)
		{
			if (id_uploadAlbumPhotoRequest_Lcom_vk_sdk_api_photo_VKUploadImage_JI == IntPtr.Zero)
				id_uploadAlbumPhotoRequest_Lcom_vk_sdk_api_photo_VKUploadImage_JI = JNIEnv.GetStaticMethodID (class_ref, "uploadAlbumPhotoRequest", "(Lcom/vk/sdk/api/photo/VKUploadImage;JI)Lcom/vk/sdk/api/VKRequest;");
			// All three arguments are packed as JValue in declaration order, matching the
			// (VKUploadImage, long, int) signature; a different order would not match the method
			// ID.
			global::Com.VK.Sdk.Api.VKRequest __ret = global::Java.Lang.Object.GetObject<global::Com.VK.Sdk.Api.VKRequest> (JNIEnv.CallStaticObjectMethod  (class_ref, id_uploadAlbumPhotoRequest_Lcom_vk_sdk_api_photo_VKUploadImage_JI, new JValue (p0), new JValue (p1), new JValue (p2)), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}

		static IntPtr id_uploadAlbumPhotoRequest_Ljava_io_File_JI;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.vk.sdk.api']/class[@name='VKApi']/method[@name='uploadAlbumPhotoRequest' and count(parameter)=3 and parameter[1][@type='java.io.File'] and parameter[2][@type='long'] and parameter[3][@type='int']]"
		[Register ("uploadAlbumPhotoRequest", "(Ljava/io/File;JI)Lcom/vk/sdk/api/VKRequest;", "")]
		public static unsafe global::Com.VK.Sdk.Api.VKRequest UploadAlbumPhotoRequest (global::Java.IO.File p0, long p1, int p2)
		{
			if (id_uploadAlbumPhotoRequest_Ljava_io_File_JI == IntPtr.Zero)
				id_uploadAlbumPhotoRequest_Ljava_io_File_JI = JNIEnv.GetStaticMethodID (class_ref, "uploadAlbumPhotoRequest", "(Ljava/io/File;JI)Lcom/vk/sdk/api/VKRequest;");
			// Same as the image overload, except that a Java file is passed as the first argument.
			global::Com.VK.Sdk.Api.VKRequest __ret = global::Java.Lang.Object.GetObject<global::Com.VK.Sdk.Api.VKRequest> (JNIEnv.CallStaticObjectMethod  (class_ref, id_uploadAlbumPhotoRequest_Ljava_io_File_JI, new JValue (p0), new JValue (p1), new JValue (p2)), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}

		/// <summary>
		/// The wall upload overloads follow the same pattern as the album ones, but look up the
		/// Java method uploadWallPhotoRequest.
		/// </summary>
		static IntPtr id_uploadWallPhotoRequest_Lcom_vk_sdk_api_photo_VKUploadImage_JI;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.vk.sdk.api']/class[@name='VKApi']/method[@name='uploadWallPhotoRequest' and count(parameter)=3 and parameter[1][@type='com.vk.sdk.api.photo.VKUploadImage'] and parameter[2][@type='long'] and parameter[3][@type='int']]"
		[Register ("uploadWallPhotoRequest", "(Lcom/vk/sdk/api/photo/VKUploadImage;JI)Lcom/vk/sdk/api/VKRequest;", "")]
		public static unsafe global::Com.VK.Sdk.Api.VKRequest UploadWallPhotoRequest (global::Com.VK.Sdk.Api.Photo.VKUploadImage p0, long p1, int p2)
		{
			if (id_uploadWallPhotoRequest_Lcom_vk_sdk_api_photo_VKUploadImage_JI == IntPtr.Zero)
				id_uploadWallPhotoRequest_Lcom_vk_sdk_api_photo_VKUploadImage_JI = JNIEnv.GetStaticMethodID (class_ref, "uploadWallPhotoRequest", "(Lcom/vk/sdk/api/photo/VKUploadImage;JI)Lcom/vk/sdk/api/VKRequest;");
			// Returns whatever VKRequest the Java factory builds, wrapped as a managed object that
			// owns the transferred reference.
			global::Com.VK.Sdk.Api.VKRequest __ret = global::Java.Lang.Object.GetObject<global::Com.VK.Sdk.Api.VKRequest> (JNIEnv.CallStaticObjectMethod  (class_ref, id_uploadWallPhotoRequest_Lcom_vk_sdk_api_photo_VKUploadImage_JI, new JValue (p0), new JValue (p1), new JValue (p2)), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}

		static IntPtr id_uploadWallPhotoRequest_Ljava_io_File_JI;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.vk.sdk.api']/class[@name='VKApi']/method[@name='uploadWallPhotoRequest' and count(parameter)=3 and parameter[1][@type='java.io.File'] and parameter[2][@type='long'] and parameter[3][@type='int']]"
		[Register ("uploadWallPhotoRequest", "(Ljava/io/File;JI)Lcom/vk/sdk/api/VKRequest;", "")]
		public static unsafe global::Com.VK.Sdk.Api.VKRequest UploadWallPhotoRequest (global::Java.IO.File p0, long p1, int p2)
		{
			if (id_uploadWallPhotoRequest_Ljava_io_File_JI == IntPtr.Zero)
				id_uploadWallPhotoRequest_Ljava_io_File_JI = JNIEnv.GetStaticMethodID (class_ref, "uploadWallPhotoRequest", "(Ljava/io/File;JI)Lcom/vk/sdk/api/VKRequest;");
			// The file variant uses its own cached ID because its JNI signature differs from the
			// image variant's.
			global::Com.VK.Sdk.Api.VKRequest __ret = global::Java.Lang.Object.GetObject<global::Com.VK.Sdk.Api.VKRequest> (JNIEnv.CallStaticObjectMethod  (class_ref, id_uploadWallPhotoRequest_Ljava_io_File_JI, new JValue (p0), new JValue (p1), new JValue (p2)), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}

		/// <summary>
		/// Users and Wall below take no arguments and follow the same pattern as Friends and
		/// Photos: a cached static ID, one static call, and the result wrapped.
		/// </summary>
		static IntPtr id_users;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.vk.sdk.api']/class[@name='VKApi']/method[@name='users' and count(parameter)=0]"
		[Register ("users", "()Lcom/vk/sdk/api/methods/VKApiUsers;", "")]
		public static unsafe global::Com.VK.Sdk.Api.Methods.VKApiUsers Users ()
		{
			if (id_users == IntPtr.Zero)
				id_users = JNIEnv.GetStaticMethodID (class_ref, "users", "()Lcom/vk/sdk/api/methods/VKApiUsers;");
			return global::Java.Lang.Object.GetObject<global::Com.VK.Sdk.Api.Methods.VKApiUsers> (JNIEnv.CallStaticObjectMethod  (class_ref, id_users), JniHandleOwnership.TransferLocalRef);
		}

		static IntPtr id_wall;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.vk.sdk.api']/class[@name='VKApi']/method[@name='wall' and count(parameter)=0]"
		[Register ("wall", "()Lcom/vk/sdk/api/methods/VKApiWall;", "")]
		public static unsafe global::Com.VK.Sdk.Api.Methods.VKApiWall Wall ()
		{
			if (id_wall == IntPtr.Zero)
				id_wall = JNIEnv.GetStaticMethodID (class_ref, "wall", "()Lcom/vk/sdk/api/methods/VKApiWall;");
			// The returned VKApiWall wrapper takes ownership of the local reference that the
			// static call returns.
			return global::Java.Lang.Object.GetObject<global::Com.VK.Sdk.Api.Methods.VKApiWall> (JNIEnv.CallStaticObjectMethod  (class_ref, id_wall), JniHandleOwnership.TransferLocalRef);
		}

	}
}
