/*
 * Wraps the Java class com/vk/sdk/api/model/VKApiUser through JNI so managed code can create
 * instances and read or write its fields. Every property is a thin accessor over a Java field,
 * either static on the class or per instance via Handle. On first use each accessor looks up the
 * JNI field ID and caches it in a static IntPtr, and all lookups go through class_ref, which
 * resolves the Java class once. Strings and objects are turned into JNI local references for each
 * call. Local references created for writes are deleted afterwards, while references returned by
 * reads are handed over with TransferLocalRef.
 */
using System;
using System.Linq;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace Com.VK.Sdk.Api.Model {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.vk.sdk.api.model']/class[@name='VKApiUser']"
	[global::Android.Runtime.RegisterAttribute ("com/vk/sdk/api/model/VKApiUser", DoNotGenerateAcw=true)]
	public class VKApiUser : global::Com.VK.Sdk.Api.Model.VKApiOwner, global::Android.OS.IParcelable {
		/// <summary>
		/// Plain C# constants baked in at compile time, so reading them never touches the JVM,
		/// unlike the Register-backed properties further down.
		/// </summary>
		[Register ("FIELD_ONLINE")]
		public const string FieldOnline = @"online";

		[Register ("FIELD_ONLINE_MOBILE")]
		public const string FieldOnlineMobile = @"online_mobile";

		[Register ("FIELD_PHOTO_100")]
		public const string FieldPhoto100 = @"photo_100";

		[Register ("FIELD_PHOTO_200")]
		public const string FieldPhoto200 = @"photo_200";

		[Register ("FIELD_PHOTO_50")]
		public const string FieldPhoto50 = @"photo_50";

		/// <summary>
		/// Cached field ID for the static CREATOR field; IntPtr.Zero means it has not been looked
		/// up yet.
		/// </summary>
		static IntPtr CREATOR_jfieldId;

		/// <summary>
		/// Cached JNI field IDs, one per bound field, each filled on the first get or set of its
		/// property and reused after that. They are static because a field ID belongs to the class,
		/// not to any single instance.
		/// </summary>
		static IntPtr FIELDS_DEFAULT_jfieldId;
		static IntPtr first_name_jfieldId;
		static IntPtr last_name_jfieldId;
		static IntPtr online_jfieldId;
		static IntPtr online_mobile_jfieldId;
		static IntPtr photo_jfieldId;
		static IntPtr photo_100_jfieldId;
		static IntPtr photo_200_jfieldId;
		static IntPtr photo_50_jfieldId;

		/// <summary>
		/// Set by JNIEnv.FindClass through its ref parameter on the first access to class_ref, so
		/// later accesses reuse the same class handle.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/vk/sdk/api/model/VKApiUser", ref java_class_handle);
			}
		}

		/// <summary>
		/// Reports the Java class that this binding covers to the Java.Lang.Object base machinery.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Managed counterpart of ThresholdClass, returning exactly VKApiUser rather than the
		/// runtime type.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (VKApiUser); }
		}

		/// <summary>
		/// Wraps an existing Java object reference; transfer decides whether this wrapper takes
		/// over that reference or leaves it with the caller.
		/// </summary>
		protected VKApiUser (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Cached method ID of the no-argument Java constructor, resolved lazily in the constructor
		/// below.
		/// </summary>
		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.vk.sdk.api.model']/class[@name='VKApiUser']/constructor[@name='VKApiUser' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public VKApiUser () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero Handle means a Java peer is already attached, so creating another would
			// replace it; the constructor returns without work.
			if (Handle != IntPtr.Zero)
				return;

			// For a managed subclass, the instance is created from the subclass type and a
			// signature string rather than the cached ID, so the Java peer is built for the
			// subclass and not for VKApiUser.
			if (GetType () != typeof (VKApiUser)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "()V"),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "()V");
				return;
			}

			// Resolved only once; every later construction reuses the cached ID.
			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			// StartCreateInstance allocates the Java object, SetHandle takes ownership of the
			// returned local reference, and only then does FinishCreateInstance run the Java
			// constructor on that handle.
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
		}

		static IntPtr id_ctor_Landroid_os_Parcel_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.vk.sdk.api.model']/class[@name='VKApiUser']/constructor[@name='VKApiUser' and count(parameter)=1 and parameter[1][@type='android.os.Parcel']]"
		[Register (".ctor", "(Landroid/os/Parcel;)V", "")]
		public VKApiUser (global::Android.OS.Parcel p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Same guard as the no-argument constructor: an already attached peer is left as it
			// is.
			if (Handle != IntPtr.Zero)
				return;

			// Subclass path again, passing the Parcel as a JValue to both the start and finish
			// steps so the Java constructor receives the same argument.
			if (GetType () != typeof (VKApiUser)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "(Landroid/os/Parcel;)V", new JValue (p0)),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "(Landroid/os/Parcel;)V", new JValue (p0));
				return;
			}

			// Separate cache from id_ctor because this constructor has the (Landroid/os/Parcel;)V
			// signature.
			if (id_ctor_Landroid_os_Parcel_ == IntPtr.Zero)
				id_ctor_Landroid_os_Parcel_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/os/Parcel;)V");
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_os_Parcel_, new JValue (p0)),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_os_Parcel_, new JValue (p0));
		}

		// The following are fields from: com.vk.sdk.api.model.VKApiUser

		// Metadata.xml XPath field reference: path="/api/package[@name='com.vk.sdk.api.model']/class[@name='VKApiUser']/field[@name='CREATOR']"
		[Register ("CREATOR")]
		public static global::Android.OS.IParcelableCreator Creator {
			get {
				// Getter and setter resolve the same static field ID, so whichever runs first
				// fills the cache for the other.
				if (CREATOR_jfieldId == IntPtr.Zero)
					CREATOR_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CREATOR", "Landroid/os/Parcelable$Creator;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, CREATOR_jfieldId);
				// The local reference from GetStaticObjectField is transferred to GetObject, which
				// returns a managed wrapper typed as IParcelableCreator.
				return global::Java.Lang.Object.GetObject<global::Android.OS.IParcelableCreator> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (CREATOR_jfieldId == IntPtr.Zero)
					CREATOR_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CREATOR", "Landroid/os/Parcelable$Creator;");
				// A temporary local reference to the value is needed for the JNI call and is
				// deleted straight after; the Java field keeps its own reference to the object.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, CREATOR_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.vk.sdk.api.model']/class[@name='VKApiUser']/field[@name='FIELDS_DEFAULT']"
		[Register ("FIELDS_DEFAULT")]
		public static string FieldsDefault {
			get {
				if (FIELDS_DEFAULT_jfieldId == IntPtr.Zero)
					FIELDS_DEFAULT_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "FIELDS_DEFAULT", "Ljava/lang/String;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, FIELDS_DEFAULT_jfieldId);
				// Converts the Java string into a managed string and releases the local reference
				// through TransferLocalRef.
				return JNIEnv.GetString (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (FIELDS_DEFAULT_jfieldId == IntPtr.Zero)
					FIELDS_DEFAULT_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "FIELDS_DEFAULT", "Ljava/lang/String;");
				// NewString makes a Java copy of the managed string as a local reference, which is
				// freed once the static field holds it.
				IntPtr native_value = JNIEnv.NewString (value);
				JNIEnv.SetStaticField (class_ref, FIELDS_DEFAULT_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.vk.sdk.api.model']/class[@name='VKApiUser']/field[@name='first_name']"
		[Register ("first_name")]
		public string FirstName {
			get {
				if (first_name_jfieldId == IntPtr.Zero)
					first_name_jfieldId = JNIEnv.GetFieldID (class_ref, "first_name", "Ljava/lang/String;");
				// Instance fields are read through Handle, so this needs a live Java peer, whereas
				// the static properties above only need class_ref.
				IntPtr __ret = JNIEnv.GetObjectField (Handle, first_name_jfieldId);
				return JNIEnv.GetString (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (first_name_jfieldId == IntPtr.Zero)
					first_name_jfieldId = JNIEnv.GetFieldID (class_ref, "first_name", "Ljava/lang/String;");
				// Same write pattern as FieldsDefault: build a Java string, store it in this
				// object's field, then drop the local reference.
				IntPtr native_value = JNIEnv.NewString (value);
				JNIEnv.SetField (Handle, first_name_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.vk.sdk.api.model']/class[@name='VKApiUser']/field[@name='last_name']"
		[Register ("last_name")]
		public string LastName {
			get {
				if (last_name_jfieldId == IntPtr.Zero)
					last_name_jfieldId = JNIEnv.GetFieldID (class_ref, "last_name", "Ljava/lang/String;");
				IntPtr __ret = JNIEnv.GetObjectField (Handle, last_name_jfieldId);
				return JNIEnv.GetString (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (last_name_jfieldId == IntPtr.Zero)
					last_name_jfieldId = JNIEnv.GetFieldID (class_ref, "last_name", "Ljava/lang/String;");
				IntPtr native_value = JNIEnv.NewString (value);
				JNIEnv.SetField (Handle, last_name_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.vk.sdk.api.model']/class[@name='VKApiUser']/field[@name='online']"
		[Register ("online")]
		public bool Online {
			get {
				if (online_jfieldId == IntPtr.Zero)
					online_jfieldId = JNIEnv.GetFieldID (class_ref, "online", "Z");
				// The Java field has type Z (boolean), so the value comes back as a primitive and
				// no reference has to be released.
				return JNIEnv.GetBooleanField (Handle, online_jfieldId);
			}
			set {
				if (online_jfieldId == IntPtr.Zero)
					online_jfieldId = JNIEnv.GetFieldID (class_ref, "online", "Z");
				// Primitive write with no conversion step and no local reference to delete.
				JNIEnv.SetField (Handle, online_jfieldId, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.vk.sdk.api.model']/class[@name='VKApiUser']/field[@name='online_mobile']"
		[Register ("online_mobile")]
		public bool OnlineMobile {
			get {
				if (online_mobile_jfieldId == IntPtr.Zero)
					online_mobile_jfieldId = JNIEnv.GetFieldID (class_ref, "online_mobile", "Z");
				// Same pattern as Online, applied to the online_mobile boolean field.
				return JNIEnv.GetBooleanField (Handle, online_mobile_jfieldId);
			}
			set {
				if (online_mobile_jfieldId == IntPtr.Zero)
					online_mobile_jfieldId = JNIEnv.GetFieldID (class_ref, "online_mobile", "Z");
				JNIEnv.SetField (Handle, online_mobile_jfieldId, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.vk.sdk.api.model']/class[@name='VKApiUser']/field[@name='photo']"
		[Register ("photo")]
		public global::Com.VK.Sdk.Api.Model.VKPhotoSizes Photo {
			get {
				if (photo_jfieldId == IntPtr.Zero)
					photo_jfieldId = JNIEnv.GetFieldID (class_ref, "photo", "Lcom/vk/sdk/api/model/VKPhotoSizes;");
				IntPtr __ret = JNIEnv.GetObjectField (Handle, photo_jfieldId);
				// The object field is wrapped as a VKPhotoSizes proxy, with ownership of the local
				// reference passed to the wrapper.
				return global::Java.Lang.Object.GetObject<global::Com.VK.Sdk.Api.Model.VKPhotoSizes> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (photo_jfieldId == IntPtr.Zero)
					photo_jfieldId = JNIEnv.GetFieldID (class_ref, "photo", "Lcom/vk/sdk/api/model/VKPhotoSizes;");
				// Converts the managed proxy to a local JNI handle for SetField and deletes that
				// handle after the write.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetField (Handle, photo_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.vk.sdk.api.model']/class[@name='VKApiUser']/field[@name='photo_100']"
		[Register ("photo_100")]
		public string Photo100 {
			get {
				if (photo_100_jfieldId == IntPtr.Zero)
					photo_100_jfieldId = JNIEnv.GetFieldID (class_ref, "photo_100", "Ljava/lang/String;");
				// Read like FirstName, through this object's cached photo_100 field ID.
				IntPtr __ret = JNIEnv.GetObjectField (Handle, photo_100_jfieldId);
				return JNIEnv.GetString (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (photo_100_jfieldId == IntPtr.Zero)
					photo_100_jfieldId = JNIEnv.GetFieldID (class_ref, "photo_100", "Ljava/lang/String;");
				IntPtr native_value = JNIEnv.NewString (value);
				JNIEnv.SetField (Handle, photo_100_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.vk.sdk.api.model']/class[@name='VKApiUser']/field[@name='photo_200']"
		[Register ("photo_200")]
		public string Photo200 {
			get {
				if (photo_200_jfieldId == IntPtr.Zero)
					photo_200_jfieldId = JNIEnv.GetFieldID (class_ref, "photo_200", "Ljava/lang/String;");
				// Read like FirstName, through this object's cached photo_200 field ID.
				IntPtr __ret = JNIEnv.GetObjectField (Handle, photo_200_jfieldId);
				return JNIEnv.GetString (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (photo_200_jfieldId == IntPtr.Zero)
					photo_200_jfieldId = JNIEnv.GetFieldID (class_ref, "photo_200", "Ljava/lang/String;");
				IntPtr native_value = JNIEnv.NewString (value);
				JNIEnv.SetField (Handle, photo_200_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.vk.sdk.api.model']/class[@name='VKApiUser']/field[@name='photo_50']"
		[Register ("photo_50")]
		public string Photo50 {
			get {
				if (photo_50_jfieldId == IntPtr.Zero)
					photo_50_jfieldId = JNIEnv.GetFieldID (class_ref, "photo_50", "Ljava/lang/String;");
				// Read like FirstName, through this object's cached photo_50 field ID.
				IntPtr __ret = JNIEnv.GetObjectField (Handle, photo_50_jfieldId);
				return JNIEnv.GetString (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (photo_50_jfieldId == IntPtr.Zero)
					photo_50_jfieldId = JNIEnv.GetFieldID (class_ref, "photo_50", "Ljava/lang/String;");
				// Same string write pattern as the other string fields, applied to photo_50.
				IntPtr native_value = JNIEnv.NewString (value);
				JNIEnv.SetField (Handle, photo_50_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

	}
}
