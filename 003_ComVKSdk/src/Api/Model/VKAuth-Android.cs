/*
 * Exposes Java classes from the com.vk.sdk.api.model package to C# through JNI: each wrapper holds
 * a handle to a Java object and forwards its methods to the matching Java methods. Each class
 * finds its Java class through class_ref, and method and field IDs are cached in static fields on
 * first use so later calls skip the lookup. Constructors create the Java object themselves unless
 * a handle is already present. Virtual methods in VKPhotoSizes choose virtual or non-virtual Java
 * dispatch depending on whether the runtime type is a managed subclass, while static n_ methods
 * with their Get...Handler factories carry calls made from Java back into managed overrides.
 * VKPrivacy and VKScopes mostly hold constants, plus one static Java parser each.
 */
using System;
using Android.Runtime;

namespace Com.VK.Sdk.Api.Model {

	/// <summary>
	/// <para>Contain photos</para><para><para>com.vk.sdk.api.model.VKApiModel</para></para>
	/// </summary>
	/// <java-name>
	/// com/vk/sdk/api/model/VKPhotoArray
	/// </java-name>
	[global::Android.Runtime.Register ("com/vk/sdk/api/model/VKPhotoArray", DoNotGenerateAcw=true)]
	public class VKPhotoArray : global::Com.VK.Sdk.Api.Model.VKList {

		/// <summary>
		/// Cache for this class's Java class reference, filled by JNIEnv.FindClass through
		/// class_ref. It is declared new so it hides the VKList field, and each wrapper class keeps
		/// its own cached class instead of sharing the base one.
		/// </summary>
		internal new static IntPtr java_class_handle;

		/// <summary>
		/// Wraps a Java object that already exists, for example when GetObject&lt;VKPhotoArray&gt;
		/// materialises a handle returned from Java. transfer says whether this wrapper takes over
		/// the given reference or leaves it with the caller.
		/// </summary>
		protected VKPhotoArray (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Method ID of the Java no-argument constructor, resolved once on first use and reused by
		/// every later instance.
		/// </summary>
		static IntPtr id_ctor;

		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe VKPhotoArray () : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// A handle can already be set at this point when the Java side created the object
			// first and is only attaching this managed peer. Creating a second Java object here
			// would orphan the first one.
			if (Handle != IntPtr.Zero)
				return;

			// A managed subclass needs its own Java-side class, so creation goes by GetType() and
			// the "()V" signature rather than through the cached VKPhotoArray constructor ID.
			// Using class_ref here would build a plain VKPhotoArray that could never call back
			// into the subclass's overrides.
			if (GetType () != typeof (VKPhotoArray)) {
				// TransferLocalRef hands the new local reference to this object, which then owns
				// it. SetHandle runs between StartCreateInstance and FinishCreateInstance so the
				// managed object already holds its handle when the Java constructor runs.
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "()V", new global::Android.Runtime.JValue [0]),
						global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V", new global::Android.Runtime.JValue [0]);
				return;
			}

			// Zero means the constructor ID has not been looked up yet. The check makes the lookup
			// run only on first construction.
			if (id_ctor == IntPtr.Zero)
				id_ctor = global::Android.Runtime.JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			// The exact-type path allocates a plain Java VKPhotoArray and then runs its
			// constructor through the cached ID.
			SetHandle (
					global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor),
					global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
		}

		/// <summary>
		/// Each read goes through JNIEnv.FindClass with the cached java_class_handle, so the class
		/// is located once and the stored reference is returned afterwards. Every method-ID lookup
		/// and static call in this class depends on it.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/vk/sdk/api/model/VKPhotoArray", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType tell the binding layer which Java class and managed
		/// type this wrapper stands for. They are what a managed subclass's type is compared
		/// against when choosing how to dispatch calls.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (VKPhotoArray); }
		}
	}

	/// <summary>
	/// <para>Contains information about photo sizes on server.</para><para><para>com.vk.sdk.api.model.VKApiModel</para><simplesectsep></simplesectsep><para>Object</para><para>Object</para></para>
	/// </summary>
	/// <java-name>
	/// com/vk/sdk/api/model/VKPhotoSizes
	/// </java-name>
	[global::Android.Runtime.Register ("com/vk/sdk/api/model/VKPhotoSizes", DoNotGenerateAcw=true)]
	public class VKPhotoSizes : global::Com.VK.Sdk.Api.Model.VKList, global::Android.OS.IParcelable {
		/// <summary>
		/// Field ID of the Java static CREATOR field, looked up on first access and shared by the
		/// getter and the setter.
		/// </summary>
		static IntPtr CREATOR_jfieldId;

		/// <summary>
		/// <para>Get object for deserialization of VKPhotoSize</para>
		/// </summary>
		/// <java-name>
		/// android.os.Parcelable$Creator
		/// </java-name>
		[global::Android.Runtime.Register ("CREATOR")]
		public new static global::Android.OS.IParcelableCreator Creator {
			get {
				// Both accessors resolve the field ID lazily in the same way, so whichever runs
				// first fills the cache for the other.
				if (CREATOR_jfieldId == IntPtr.Zero)
					CREATOR_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CREATOR", "Landroid/os/Parcelable$Creator;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, CREATOR_jfieldId);
				// TransferLocalRef lets the returned wrapper take over the local reference
				// produced by GetStaticObjectField. The Java-side CREATOR is wrapped as
				// IParcelableCreator.
				return global::Java.Lang.Object.GetObject<global::Android.OS.IParcelableCreator> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (CREATOR_jfieldId == IntPtr.Zero)
					CREATOR_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CREATOR", "Landroid/os/Parcelable$Creator;");
				// The value is converted to a temporary local JNI reference that exists only for
				// the duration of the write.
				IntPtr __ret = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, CREATOR_jfieldId, __ret);
				// The static field keeps its own reference to the object once set, so the
				// temporary local reference is deleted here to avoid leaking local-reference
				// slots.
				JNIEnv.DeleteLocalRef (__ret);
			}
		}

		/// <summary>
		/// Hides the VKList cache so that VKPhotoSizes resolves its own Java class.
		/// </summary>
		internal new static IntPtr java_class_handle;

		protected VKPhotoSizes (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// The no-argument constructor ID is separate from id_ctor_Lorg_json_JSONArray_ because the
		/// two constructors have different JNI signatures.
		/// </summary>
		static IntPtr id_ctor;

		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe VKPhotoSizes () : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// As in VKPhotoArray, a managed subclass is built from its own Java type so that
			// overrides such as Fill or Sort can be reached from Java.
			if (GetType () != typeof (VKPhotoSizes)) {
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "()V", new global::Android.Runtime.JValue [0]),
						global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V", new global::Android.Runtime.JValue [0]);
				return;
			}

			if (id_ctor == IntPtr.Zero)
				id_ctor = global::Android.Runtime.JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			SetHandle (
					global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor),
					global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
		}

		/// <summary>
		/// Cached ID of the Java constructor that takes a JSONArray, i.e.
		/// "(Lorg/json/JSONArray;)V".
		/// </summary>
		static IntPtr id_ctor_Lorg_json_JSONArray_;

		[global::Android.Runtime.Register (".ctor", "(Lorg/json/JSONArray;)V", "")]
		public unsafe VKPhotoSizes (global::Org.Json.JSONArray p0) : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// The subclass path passes the array in a JValue[] matched against the signature
			// string, and the array is built twice, once for each of the two calls. The exact-type
			// path further down passes the same argument straight to the cached constructor ID.
			if (GetType () != typeof (VKPhotoSizes)) {
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "(Lorg/json/JSONArray;)V", new global::Android.Runtime.JValue [] { new global::Android.Runtime.JValue (p0) }),
						global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "(Lorg/json/JSONArray;)V", new global::Android.Runtime.JValue [] { new global::Android.Runtime.JValue (p0) });
				return;
			}

			if (id_ctor_Lorg_json_JSONArray_ == IntPtr.Zero)
				id_ctor_Lorg_json_JSONArray_ = global::Android.Runtime.JNIEnv.GetMethodID (class_ref, "<init>", "(Lorg/json/JSONArray;)V");
			// p0 travels to Java as a JValue wrapping its handle. Java receives the same JSONArray
			// object, not a copy.
			SetHandle (
					global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor_Lorg_json_JSONArray_, new global::Android.Runtime.JValue (p0)),
					global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Lorg_json_JSONArray_, new global::Android.Runtime.JValue (p0));
		}

		/// <summary>
		/// Same lookup pattern as VKPhotoArray.class_ref, but for VKPhotoSizes.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/vk/sdk/api/model/VKPhotoSizes", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (VKPhotoSizes); }
		}

		/// <summary>
		/// The delegate cached here is handed to the runtime as the native implementation of
		/// fill(JSONArray) when a managed subclass overrides Fill. It stays null until the runtime
		/// first asks for it.
		/// </summary>
		static Delegate cb_fill_Lorg_json_JSONArray_;
		/// <summary>
		/// Method ID used only by the exact-type path of Fill(JSONArray). The subclass path looks
		/// up its ID again on every call.
		/// </summary>
		static IntPtr id_fill_Lorg_json_JSONArray_;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on Fill, so the runtime finds it by name. It builds the
		/// delegate once and returns the cached one afterwards.
		/// </summary>
		static Delegate GetFill_Lorg_json_JSONArray_Handler ()
		{
			// JNINativeWrapper.CreateDelegate wraps n_Fill_Lorg_json_JSONArray_ so that a managed
			// exception raised inside it is handled at the JNI boundary instead of unwinding
			// through Java frames.
			if (cb_fill_Lorg_json_JSONArray_ == null)
				cb_fill_Lorg_json_JSONArray_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_Fill_Lorg_json_JSONArray_);
			return cb_fill_Lorg_json_JSONArray_;
		}

		/// <summary>
		/// Entry point used when Java calls fill on an object whose managed type overrides Fill. It
		/// turns the raw JNI pointers back into managed wrappers and calls the virtual method.
		/// </summary>
		static void n_Fill_Lorg_json_JSONArray_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// DoNotTransfer, because the this-pointer and the argument are references borrowed
			// from the JNI call and stay owned by Java.
			VKPhotoSizes __this = global::Java.Lang.Object.GetObject<VKPhotoSizes> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Org.Json.JSONArray p0 = global::Java.Lang.Object.GetObject<global::Org.Json.JSONArray> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Fill (p0);
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("fill", "(Lorg/json/JSONArray;)V", "GetFill_Lorg_json_JSONArray_Handler")]
		public virtual unsafe void Fill (global::Org.Json.JSONArray p0)
		{
			// The ID is resolved against class_ref, so it names VKPhotoSizes.fill as declared on
			// the bound class.
			if (id_fill_Lorg_json_JSONArray_ == IntPtr.Zero)
				id_fill_Lorg_json_JSONArray_ = JNIEnv.GetMethodID (class_ref, "fill", "(Lorg/json/JSONArray;)V");
			// For an exact VKPhotoSizes a normal virtual call is enough. For a managed subclass, a
			// virtual call would reach the Java override, which forwards back into managed Fill,
			// and a base.Fill call from that override would loop forever. The non-virtual call
			// runs the VKPhotoSizes implementation directly instead.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_fill_Lorg_json_JSONArray_, new JValue (p0));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "fill", "(Lorg/json/JSONArray;)V"), new JValue (p0));
		}

		/// <summary>
		/// Callback and ID cache for the three-argument fill overload, kept apart from the
		/// one-argument set because the signatures differ.
		/// </summary>
		static Delegate cb_fill_Lorg_json_JSONArray_II;
		static IntPtr id_fill_Lorg_json_JSONArray_II;
#pragma warning disable 0169
		/// <summary>
		/// Same lazy, once-only delegate creation as GetFill_Lorg_json_JSONArray_Handler, for the
		/// (JSONArray, int, int) overload.
		/// </summary>
		static Delegate GetFill_Lorg_json_JSONArray_IIHandler ()
		{
			if (cb_fill_Lorg_json_JSONArray_II == null)
				cb_fill_Lorg_json_JSONArray_II = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int, int>) n_Fill_Lorg_json_JSONArray_II);
			return cb_fill_Lorg_json_JSONArray_II;
		}

		/// <summary>
		/// Forwards the Java call to the managed three-argument Fill. The two ints arrive as plain
		/// values and need no conversion.
		/// </summary>
		static void n_Fill_Lorg_json_JSONArray_II (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, int p2)
		{
			VKPhotoSizes __this = global::Java.Lang.Object.GetObject<VKPhotoSizes> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Org.Json.JSONArray p0 = global::Java.Lang.Object.GetObject<global::Org.Json.JSONArray> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Fill (p0, p1, p2);
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("fill", "(Lorg/json/JSONArray;II)V", "GetFill_Lorg_json_JSONArray_IIHandler")]
		public virtual unsafe void Fill (global::Org.Json.JSONArray p0, int p1, int p2)
		{
			// The JNI signature "(Lorg/json/JSONArray;II)V" must match the Java method exactly,
			// otherwise GetMethodID fails and no call is made.
			if (id_fill_Lorg_json_JSONArray_II == IntPtr.Zero)
				id_fill_Lorg_json_JSONArray_II = JNIEnv.GetMethodID (class_ref, "fill", "(Lorg/json/JSONArray;II)V");
			// Same dispatch rule as the one-argument Fill. All three arguments are passed in the
			// same order on both paths.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_fill_Lorg_json_JSONArray_II, new JValue (p0), new JValue (p1), new JValue (p2));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "fill", "(Lorg/json/JSONArray;II)V"), new JValue (p0), new JValue (p1), new JValue (p2));
		}

		/// <summary>
		/// Callback cache for getByType, whose Java parameter is a char.
		/// </summary>
		static Delegate cb_getByType_C;
		static IntPtr id_getByType_C;
#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate with a Func signature because getByType returns a value to Java.
		/// </summary>
		static Delegate GetGetByType_CHandler ()
		{
			if (cb_getByType_C == null)
				cb_getByType_C = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, char, IntPtr>) n_GetByType_C);
			return cb_getByType_C;
		}

		/// <summary>
		/// The managed string result must go back to Java as a JNI handle, so it is converted
		/// rather than returned directly.
		/// </summary>
		static IntPtr n_GetByType_C (IntPtr jnienv, IntPtr native__this, char p0)
		{
			VKPhotoSizes __this = global::Java.Lang.Object.GetObject<VKPhotoSizes> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// JNIEnv.NewString creates a new Java string reference, and that reference is what
			// Java receives as the return value.
			return JNIEnv.NewString (__this.GetByType (p0));
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("getByType", "(C)Ljava/lang/String;", "GetGetByType_CHandler")]
		public virtual unsafe string GetByType (char p0)
		{
			// Lazily resolves getByType on the bound class, the same way the other instance
			// methods do.
			if (id_getByType_C == IntPtr.Zero)
				id_getByType_C = JNIEnv.GetMethodID (class_ref, "getByType", "(C)Ljava/lang/String;");
			// GetString with TransferLocalRef converts the returned Java string to a managed
			// string and takes over the local reference, so it does not stay behind in the current
			// JNI frame.
			if (GetType () == ThresholdType)
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getByType_C, new JValue (p0)), JniHandleOwnership.TransferLocalRef);
			else
				return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getByType", "(C)Ljava/lang/String;"), new JValue (p0)), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Callback and ID cache for getImageForDimension(int, int).
		/// </summary>
		static Delegate cb_getImageForDimension_II;
		static IntPtr id_getImageForDimension_II;
#pragma warning disable 0169
		static Delegate GetGetImageForDimension_IIHandler ()
		{
			if (cb_getImageForDimension_II == null)
				cb_getImageForDimension_II = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int, IntPtr>) n_GetImageForDimension_II);
			return cb_getImageForDimension_II;
		}

		/// <summary>
		/// Mirrors n_GetByType_C: it forwards both ints and returns the managed string as a new
		/// Java string.
		/// </summary>
		static IntPtr n_GetImageForDimension_II (IntPtr jnienv, IntPtr native__this, int p0, int p1)
		{
			VKPhotoSizes __this = global::Java.Lang.Object.GetObject<VKPhotoSizes> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.GetImageForDimension (p0, p1));
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("getImageForDimension", "(II)Ljava/lang/String;", "GetGetImageForDimension_IIHandler")]
		public virtual unsafe string GetImageForDimension (int p0, int p1)
		{
			// The two int parameters appear as "II" in the signature used for the lookup.
			if (id_getImageForDimension_II == IntPtr.Zero)
				id_getImageForDimension_II = JNIEnv.GetMethodID (class_ref, "getImageForDimension", "(II)Ljava/lang/String;");
			// Uses the same virtual versus non-virtual choice as Fill, and the same string
			// conversion with TransferLocalRef as GetByType.
			if (GetType () == ThresholdType)
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getImageForDimension_II, new JValue (p0), new JValue (p1)), JniHandleOwnership.TransferLocalRef);
			else
				return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getImageForDimension", "(II)Ljava/lang/String;"), new JValue (p0), new JValue (p1)), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Callback and ID cache for setOriginalDimension(int, int).
		/// </summary>
		static Delegate cb_setOriginalDimension_II;
		static IntPtr id_setOriginalDimension_II;
#pragma warning disable 0169
		static Delegate GetSetOriginalDimension_IIHandler ()
		{
			if (cb_setOriginalDimension_II == null)
				cb_setOriginalDimension_II = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, int>) n_SetOriginalDimension_II);
			return cb_setOriginalDimension_II;
		}

		/// <summary>
		/// Forwards a Java call of setOriginalDimension to the managed override. Nothing is
		/// returned.
		/// </summary>
		static void n_SetOriginalDimension_II (IntPtr jnienv, IntPtr native__this, int p0, int p1)
		{
			VKPhotoSizes __this = global::Java.Lang.Object.GetObject<VKPhotoSizes> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetOriginalDimension (p0, p1);
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("setOriginalDimension", "(II)V", "GetSetOriginalDimension_IIHandler")]
		public virtual unsafe void SetOriginalDimension (int p0, int p1)
		{
			// Resolved once. Later calls on exact VKPhotoSizes objects reuse the cached ID.
			if (id_setOriginalDimension_II == IntPtr.Zero)
				id_setOriginalDimension_II = JNIEnv.GetMethodID (class_ref, "setOriginalDimension", "(II)V");
			// A subclass goes through the non-virtual path for the same reason as in Fill: it
			// stops a managed override from calling back into itself through Java.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_setOriginalDimension_II, new JValue (p0), new JValue (p1));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setOriginalDimension", "(II)V"), new JValue (p0), new JValue (p1));
		}

		/// <summary>
		/// Static method ID for setQuality. There is no callback or handler here because static
		/// methods cannot be overridden.
		/// </summary>
		static IntPtr id_setQuality_F;
		/// <java-name>
		/// setQuality
		/// </java-name>
		[global::Android.Runtime.Register ("setQuality", "(F)V", "")]
		public static unsafe void SetQuality (float p0)
		{
			// GetStaticMethodID is used instead of GetMethodID because setQuality is static on the
			// Java class.
			if (id_setQuality_F == IntPtr.Zero)
				id_setQuality_F = JNIEnv.GetStaticMethodID (class_ref, "setQuality", "(F)V");
			// The call targets the class rather than an instance, so the value applies at class
			// level in Java and not to any one VKPhotoSizes object.
			JNIEnv.CallStaticVoidMethod  (class_ref, id_setQuality_F, new JValue (p0));
		}

		/// <summary>
		/// Callback and ID cache for the argument-less sort.
		/// </summary>
		static Delegate cb_sort;
		static IntPtr id_sort;
#pragma warning disable 0169
		static Delegate GetSortHandler ()
		{
			if (cb_sort == null)
				cb_sort = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Sort);
			return cb_sort;
		}

		/// <summary>
		/// Lets Java reach a managed Sort override. It only needs the this-pointer.
		/// </summary>
		static void n_Sort (IntPtr jnienv, IntPtr native__this)
		{
			VKPhotoSizes __this = global::Java.Lang.Object.GetObject<VKPhotoSizes> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Sort ();
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("sort", "()V", "GetSortHandler")]
		public virtual unsafe void Sort ()
		{
			// Lazily resolves sort with signature "()V".
			if (id_sort == IntPtr.Zero)
				id_sort = JNIEnv.GetMethodID (class_ref, "sort", "()V");
			// Same dispatch rule as the other instance methods. With no arguments, only the handle
			// and the method ID are passed.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_sort);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "sort", "()V"));
		}
	}

	/// <summary>
	/// <para>Contains posts and groups</para><para><para>com.vk.sdk.api.model.VKApiModel</para></para>
	/// </summary>
	/// <java-name>
	/// com/vk/sdk/api/model/VKPostArray
	/// </java-name>
	[global::Android.Runtime.Register ("com/vk/sdk/api/model/VKPostArray", DoNotGenerateAcw=true)]
	public class VKPostArray : global::Com.VK.Sdk.Api.Model.VKList {

		/// <summary>
		/// Hides the VKList cache so that VKPostArray resolves its own Java class.
		/// </summary>
		internal new static IntPtr java_class_handle;

		/// <summary>
		/// Wraps an existing Java VKPostArray handle without creating a new object.
		/// </summary>
		protected VKPostArray (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Constructor ID cached on the first direct VKPostArray construction.
		/// </summary>
		static IntPtr id_ctor;

		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe VKPostArray () : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// Construction follows the same three cases as VKPhotoArray: a handle already exists,
			// the type is a managed subclass, or the type is exactly VKPostArray.
			if (Handle != IntPtr.Zero)
				return;

			// Subclasses are built from their own Java type so that their overrides can be reached
			// from Java.
			if (GetType () != typeof (VKPostArray)) {
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "()V", new global::Android.Runtime.JValue [0]),
						global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V", new global::Android.Runtime.JValue [0]);
				return;
			}

			if (id_ctor == IntPtr.Zero)
				id_ctor = global::Android.Runtime.JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			SetHandle (
					global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor),
					global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
		}

		/// <summary>
		/// Resolves and caches the Java class com/vk/sdk/api/model/VKPostArray.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/vk/sdk/api/model/VKPostArray", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (VKPostArray); }
		}
	}

	/// <summary>
	/// <para>Contains constants of privacy constants </para><para><para>com.vk.sdk.api.model.VKApiModel</para><simplesectsep></simplesectsep><para>VKObject</para></para>
	/// </summary>
	/// <java-name>
	/// com/vk/sdk/api/model/VKPrivacy
	/// </java-name>
	[global::Android.Runtime.Register ("com/vk/sdk/api/model/VKPrivacy", DoNotGenerateAcw=true)]
	public class VKPrivacy : global::Java.Lang.Object {
		/**
		 * Public object
		 */
		/// <java-name>
		/// PRIVACY_ALL
		/// </java-name>
		[global::Android.Runtime.Register ("PRIVACY_ALL")]
		public const int PrivacyAll = (int) 0;

		/**
		 * Only friends can view
		 */
		/// <java-name>
		/// PRIVACY_FRIENDS
		/// </java-name>
		[global::Android.Runtime.Register ("PRIVACY_FRIENDS")]
		public const int PrivacyFriends = (int) 1;

		/**
		 * Only friends and friends of friends can view this object
		 */
		/// <java-name>
		/// PRIVACY_FRIENDS_OF_FRIENDS
		/// </java-name>
		[global::Android.Runtime.Register ("PRIVACY_FRIENDS_OF_FRIENDS")]
		public const int PrivacyFriendsOfFriends = (int) 2;

		/**
		 * Only user can view this object
		 */
		/// <java-name>
		/// PRIVACY_NOBODY
		/// </java-name>
		[global::Android.Runtime.Register ("PRIVACY_NOBODY")]
		public const int PrivacyNobody = (int) 3;

		/**
		 * Unknow object type. You get this value if object not be parsed
		 */
		/// <java-name>
		/// PRIVACY_UNKNOWN
		/// </java-name>
		[global::Android.Runtime.Register ("PRIVACY_UNKNOWN")]
		public const int PrivacyUnknown = (int) 4;

		/// <summary>
		/// Hides the Java.Lang.Object cache so that VKPrivacy keeps its own class reference, which
		/// ParsePrivacy uses.
		/// </summary>
		internal new static IntPtr java_class_handle;

		/// <summary>
		/// Only this wrapping constructor exists, so managed code gets VKPrivacy instances only by
		/// wrapping objects handed over from Java.
		/// </summary>
		protected VKPrivacy (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Resolves com/vk/sdk/api/model/VKPrivacy. Every ParsePrivacy call depends on it.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/vk/sdk/api/model/VKPrivacy", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (VKPrivacy); }
		}

		/// <summary>
		/// Static method ID for parsePrivacy, cached after the first call.
		/// </summary>
		static IntPtr id_parsePrivacy_Lorg_json_JSONObject_;
		/// <java-name>
		/// parsePrivacy
		/// </java-name>
		[global::Android.Runtime.Register ("parsePrivacy", "(Lorg/json/JSONObject;)I", "")]
		public static unsafe int ParsePrivacy (global::Org.Json.JSONObject p0)
		{
			// The signature "(Lorg/json/JSONObject;)I" takes a JSONObject and returns an int. The
			// constants in this class name the values 0 to 4.
			if (id_parsePrivacy_Lorg_json_JSONObject_ == IntPtr.Zero)
				id_parsePrivacy_Lorg_json_JSONObject_ = JNIEnv.GetStaticMethodID (class_ref, "parsePrivacy", "(Lorg/json/JSONObject;)I");
			// The int comes back as a plain value, so there is no reference to release.
			int __ret = JNIEnv.CallStaticIntMethod  (class_ref, id_parsePrivacy_Lorg_json_JSONObject_, new JValue (p0));
			return __ret;
		}
	}

	/// <summary>
	/// <para>Contains constantes of scopes for sdk api</para><para><para>com.vk.sdk.api.model.VKApiModel</para><simplesectsep></simplesectsep><para>VKObject</para></para>
	/// </summary>
	/// <java-name>
	/// com/vk/sdk/api/model/VKScopes
	/// </java-name>
	[global::Android.Runtime.Register ("com/vk/sdk/api/model/VKScopes", DoNotGenerateAcw=true)]
	public class VKScopes : global::Java.Lang.Object {
		/// <java-name>
		/// ADS
		/// </java-name>
		[global::Android.Runtime.Register ("ADS")]
		public const string Ads = (string) "ads";

		/// <java-name>
		/// AUDIO
		/// </java-name>
		[global::Android.Runtime.Register ("AUDIO")]
		public const string Audio = (string) "audio";

		/// <java-name>
		/// DOCS
		/// </java-name>
		[global::Android.Runtime.Register ("DOCS")]
		public const string Docs = (string) "docs";

		/// <java-name>
		/// FRIENDS
		/// </java-name>
		[global::Android.Runtime.Register ("FRIENDS")]
		public const string Friends = (string) "friends";

		/// <java-name>
		/// GROUPS
		/// </java-name>
		[global::Android.Runtime.Register ("GROUPS")]
		public const string Groups = (string) "groups";

		/// <java-name>
		/// MESSAGES
		/// </java-name>
		[global::Android.Runtime.Register ("MESSAGES")]
		public const string Messages = (string) "messages";

		/// <java-name>
		/// NOHTTPS
		/// </java-name>
		[global::Android.Runtime.Register ("NOHTTPS")]
		public const string Nohttps = (string) "nohttps";

		/// <java-name>
		/// NOTES
		/// </java-name>
		[global::Android.Runtime.Register ("NOTES")]
		public const string Notes = (string) "notes";

		/// <java-name>
		/// NOTIFICATIONS
		/// </java-name>
		[global::Android.Runtime.Register ("NOTIFICATIONS")]
		public const string Notifications = (string) "notifications";

		/// <java-name>
		/// NOTIFY
		/// </java-name>
		[global::Android.Runtime.Register ("NOTIFY")]
		public const string Notify = (string) "notify";

		/// <java-name>
		/// OFFERS
		/// </java-name>
		[global::System.Obsolete ("deprecated")]
		[global::Android.Runtime.Register ("OFFERS")]
		public const string Offers = (string) "offers";

		/// <java-name>
		/// OFFLINE
		/// </java-name>
		[global::Android.Runtime.Register ("OFFLINE")]
		public const string Offline = (string) "offline";

		/// <java-name>
		/// PAGES
		/// </java-name>
		[global::Android.Runtime.Register ("PAGES")]
		public const string Pages = (string) "pages";

		/// <java-name>
		/// PHOTOS
		/// </java-name>
		[global::Android.Runtime.Register ("PHOTOS")]
		public const string Photos = (string) "photos";

		/// <java-name>
		/// QUESTIONS
		/// </java-name>
		[global::System.Obsolete ("deprecated")]
		[global::Android.Runtime.Register ("QUESTIONS")]
		public const string Questions = (string) "questions";

		/// <java-name>
		/// STATS
		/// </java-name>
		[global::Android.Runtime.Register ("STATS")]
		public const string Stats = (string) "stats";

		/// <java-name>
		/// STATUS
		/// </java-name>
		[global::Android.Runtime.Register ("STATUS")]
		public const string Status = (string) "status";

		/// <java-name>
		/// VIDEO
		/// </java-name>
		[global::Android.Runtime.Register ("VIDEO")]
		public const string Video = (string) "video";

		/// <java-name>
		/// WALL
		/// </java-name>
		[global::Android.Runtime.Register ("WALL")]
		public const string Wall = (string) "wall";

		/// <summary>
		/// Hides the base cache so that VKScopes resolves its own class for Parse.
		/// </summary>
		internal new static IntPtr java_class_handle;

		/// <summary>
		/// Like VKPrivacy, this class has no public constructor. Instances come only from wrapping
		/// existing Java objects.
		/// </summary>
		protected VKScopes (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Resolves com/vk/sdk/api/model/VKScopes for the static Parse call.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/vk/sdk/api/model/VKScopes", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (VKScopes); }
		}

		/// <summary>
		/// Static method ID for parse(int), cached after the first call.
		/// </summary>
		static IntPtr id_parse_I;
		/// <java-name>
		/// parse
		/// </java-name>
		[global::Android.Runtime.Register ("parse", "(I)Ljava/util/ArrayList;", "")]
		public static unsafe global::System.Collections.Generic.IList<string> Parse (int p0)
		{
			// The return type in the signature is java.util.ArrayList, and the result is exposed
			// as IList<string>.
			if (id_parse_I == IntPtr.Zero)
				id_parse_I = JNIEnv.GetStaticMethodID (class_ref, "parse", "(I)Ljava/util/ArrayList;");
			// JavaList<string>.FromJniHandle wraps the returned ArrayList and takes over its local
			// reference through TransferLocalRef, so the list's contents stay on the Java side
			// behind the wrapper.
			return global::Android.Runtime.JavaList<string>.FromJniHandle (JNIEnv.CallStaticObjectMethod  (class_ref, id_parse_I, new JValue (p0)), JniHandleOwnership.TransferLocalRef);
		}
	}

	/// <summary>
	/// <para>Contain users</para><para><para>com.vk.sdk.api.model.VKApiModel</para></para>
	/// </summary>
	/// <java-name>
	/// com/vk/sdk/api/model/VKUsersArray
	/// </java-name>
	[global::Android.Runtime.Register ("com/vk/sdk/api/model/VKUsersArray", DoNotGenerateAcw=true)]
	public class VKUsersArray : global::Com.VK.Sdk.Api.Model.VKList {

		/// <summary>
		/// Hides the VKList cache so that VKUsersArray resolves its own Java class.
		/// </summary>
		internal new static IntPtr java_class_handle;

		/// <summary>
		/// Wraps an existing Java VKUsersArray handle, for example one returned from the Java SDK.
		/// </summary>
		protected VKUsersArray (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Constructor ID cached on the first direct VKUsersArray construction.
		/// </summary>
		static IntPtr id_ctor;

		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe VKUsersArray () : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// An existing handle means the Java object is already there. Returning avoids creating
			// a second Java object.
			if (Handle != IntPtr.Zero)
				return;

			// A managed subclass is built from its own Java type rather than from VKUsersArray,
			// matching the other list wrappers.
			if (GetType () != typeof (VKUsersArray)) {
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "()V", new global::Android.Runtime.JValue [0]),
						global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V", new global::Android.Runtime.JValue [0]);
				return;
			}

			// The exact-type path resolves "()V" once and then creates the object through the
			// cached ID.
			if (id_ctor == IntPtr.Zero)
				id_ctor = global::Android.Runtime.JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			SetHandle (
					global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor),
					global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
		}

		/// <summary>
		/// Resolves and caches the Java class com/vk/sdk/api/model/VKUsersArray.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/vk/sdk/api/model/VKUsersArray", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (VKUsersArray); }
		}
	}
}
