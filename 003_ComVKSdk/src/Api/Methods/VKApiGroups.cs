/*
 * Exposes a Java request-builder class to managed code through JNI. Each public method takes a
 * parameter object, or one int for the second Leave overload, and returns the request object that
 * the Java method builds. Each method looks up its JNI method ID on first use and caches it in a
 * static field. It then calls virtually when the instance is exactly this type, and nonvirtually
 * on ThresholdClass when it is a managed subclass. Each method also has a cached delegate, a
 * handler getter named in its Register attribute and an n_ callback, so Java callers reach managed
 * overrides.
 */
using System;
using System.Linq;
using Android.Runtime;

namespace Com.VK.Sdk.Api.Methods
{
	/// <summary>
	/// Binds this type to the named Java class. DoNotGenerateAcw tells the build that the Java
	/// class already exists, so no Java wrapper is emitted for this type.
	/// </summary>
	[Register ("com/vk/sdk/api/methods/VKApiGroups", DoNotGenerateAcw=true)]
	public class VKApiGroups : Com.VK.Sdk.Api.VKApiBase
	{
		/// <summary>
		/// Filled by JNIEnv.FindClass through the ref argument in class_ref. The `new` hides the
		/// base field of the same name, so this type caches its own class handle rather than its
		/// parent's.
		/// </summary>
		internal static new IntPtr java_class_handle;

		/// <summary>
		/// Constructor method ID, zero until the exact type VKApiGroups is first constructed;
		/// subclass construction never sets it.
		/// </summary>
		static IntPtr id_ctor;
		/// <summary>
		/// Maps to the Java no-argument constructor. The base is given IntPtr.Zero, so the Java
		/// object is created here instead of being wrapped.
		/// </summary>
		[Register (".ctor", "()V", "")]
		public VKApiGroups () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero Handle means a Java object is already bound to this wrapper, so creating
			// another would orphan one of them.
			if (Handle != IntPtr.Zero)
				return;

			// For a managed subclass, the Java instance must be of the subclass's own Java peer
			// type, not this class, or Java calls would never reach the subclass's overrides. So
			// the instance is created from GetType() and the signature instead of from class_ref
			// and id_ctor.
			if (GetType () != typeof (VKApiGroups)) {
				// The wrapper takes ownership of the local reference and is bound before
				// FinishCreateInstance runs the Java constructor. This way, any callback raised
				// during construction can already resolve this object.
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "()V"),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "()V");
				return;
			}


			// The "<init>" lookup runs once per process. Every later construction of the exact
			// type reuses id_ctor.
			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			// Same two-step order as the subclass path: bind the handle first, then run the
			// constructor through the cached ID.
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
		}

		/// <summary>
		/// Used when the runtime wraps a Java object that already exists. No Java object is created
		/// here, and transfer decides whether this wrapper takes over the reference or leaves it
		/// with the caller.
		/// </summary>
		protected VKApiGroups (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{ 
		}

		/// <summary>
		/// Passing java_class_handle by ref lets FindClass store the class reference on the first
		/// call. Later reads then return the stored handle without another lookup.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/vk/sdk/api/methods/VKApiGroups", ref java_class_handle);
			}
		}

		/// <summary>
		/// The Java class whose own method bodies run on the nonvirtual path of every method below.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Each method compares GetType() with this value. Equal means a plain instance and a
		/// virtual call; unequal means a managed subclass and a nonvirtual call on ThresholdClass.
		/// </summary>
		protected override System.Type ThresholdType {
			get { return typeof (VKApiGroups); }
		}

		/// <summary>
		/// Delegate for Java-to-managed calls of banUser. It is built once by the handler getter
		/// and then reused for every registration.
		/// </summary>
		static Delegate cb_banUser_Lcom_vk_sdk_api_VKParameters_;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute of BanUser, so the runtime calls it when binding the
		/// Java method to managed code. The Func type spells out the JNI shape: environment
		/// pointer, receiver handle, argument handle, returned handle.
		/// </summary>
		static Delegate GetBanUser_Lcom_vk_sdk_api_VKParameters_Handler ()
		{
			if (cb_banUser_Lcom_vk_sdk_api_VKParameters_ == null)
				cb_banUser_Lcom_vk_sdk_api_VKParameters_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_BanUser_Lcom_vk_sdk_api_VKParameters_);
			return cb_banUser_Lcom_vk_sdk_api_VKParameters_;
		}

		/// <summary>
		/// Entry point when Java invokes banUser on an object backed by a managed subclass. Both
		/// handles belong to the JNI caller, so they are wrapped with DoNotTransfer. The call goes
		/// through the virtual BanUser so a managed override runs, and the result is handed back as
		/// a fresh local reference that Java then owns.
		/// </summary>
		static IntPtr n_BanUser_Lcom_vk_sdk_api_VKParameters_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.VK.Sdk.Api.Methods.VKApiGroups __this = global::Java.Lang.Object.GetObject<global::Com.VK.Sdk.Api.Methods.VKApiGroups> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.VK.Sdk.Api.VKParameters p0 = global::Java.Lang.Object.GetObject<global::Com.VK.Sdk.Api.VKParameters> (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.BanUser (p0));
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for the virtual path only. The nonvirtual path looks up its own ID from
		/// ThresholdClass on each call.
		/// </summary>
		static IntPtr id_banUser_Lcom_vk_sdk_api_VKParameters_;
		/// <summary>
		/// Example: on a plain VKApiGroups, GetType() equals ThresholdType, so CallObjectMethod
		/// dispatches through the cached ID. On a managed subclass that overrides BanUser and calls
		/// the base, a virtual call would return to Java, back into n_BanUser, and into the
		/// override again without end. The nonvirtual call on ThresholdClass runs the Java body
		/// directly instead. The returned local reference is owned by the resulting wrapper
		/// (TransferLocalRef).
		/// </summary>
		[Register ("banUser", "(Lcom/vk/sdk/api/VKParameters;)Lcom/vk/sdk/api/VKRequest;", "GetBanUser_Lcom_vk_sdk_api_VKParameters_Handler")]
		public virtual unsafe global::Com.VK.Sdk.Api.VKRequest BanUser (global::Com.VK.Sdk.Api.VKParameters p0)
		{
			if (id_banUser_Lcom_vk_sdk_api_VKParameters_ == IntPtr.Zero)
				id_banUser_Lcom_vk_sdk_api_VKParameters_ = JNIEnv.GetMethodID (class_ref, "banUser", "(Lcom/vk/sdk/api/VKParameters;)Lcom/vk/sdk/api/VKRequest;");
			global::Com.VK.Sdk.Api.VKRequest __ret;
			if (GetType () == ThresholdType)
				__ret = global::Java.Lang.Object.GetObject<global::Com.VK.Sdk.Api.VKRequest> (JNIEnv.CallObjectMethod  (Handle, id_banUser_Lcom_vk_sdk_api_VKParameters_, new JValue (p0)), JniHandleOwnership.TransferLocalRef);
			else
				__ret = global::Java.Lang.Object.GetObject<global::Com.VK.Sdk.Api.VKRequest> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "banUser", "(Lcom/vk/sdk/api/VKParameters;)Lcom/vk/sdk/api/VKRequest;"), new JValue (p0)), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}

		/// <summary>
		/// Java-to-managed delegate for get, created at most once by the getter below.
		/// </summary>
		static Delegate cb_get_Lcom_vk_sdk_api_VKParameters_;
#pragma warning disable 0169
		/// <summary>
		/// The runtime reaches this getter through the name given in Get's Register attribute.
		/// Renaming it without changing that string breaks the binding.
		/// </summary>
		static Delegate GetGet_Lcom_vk_sdk_api_VKParameters_Handler ()
		{
			if (cb_get_Lcom_vk_sdk_api_VKParameters_ == null)
				cb_get_Lcom_vk_sdk_api_VKParameters_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_Get_Lcom_vk_sdk_api_VKParameters_);
			return cb_get_Lcom_vk_sdk_api_VKParameters_;
		}

		/// <summary>
		/// Wraps the borrowed receiver and argument handles, routes through the virtual Get so an
		/// override wins, and converts the managed result into a local reference for the Java
		/// caller.
		/// </summary>
		static IntPtr n_Get_Lcom_vk_sdk_api_VKParameters_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.VK.Sdk.Api.Methods.VKApiGroups __this = global::Java.Lang.Object.GetObject<global::Com.VK.Sdk.Api.Methods.VKApiGroups> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.VK.Sdk.Api.VKParameters p0 = global::Java.Lang.Object.GetObject<global::Com.VK.Sdk.Api.VKParameters> (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.Get (p0));
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Filled on the first Get call. Later calls on exact-type instances skip the lookup.
		/// </summary>
		static IntPtr id_get_Lcom_vk_sdk_api_VKParameters_;
		/// <summary>
		/// Same dispatch as BanUser. The Java name "get" and its descriptor must match the Java
		/// method exactly, since GetMethodID resolves by both; a mismatch fails only when the
		/// method is first called.
		/// </summary>
		[Register ("get", "(Lcom/vk/sdk/api/VKParameters;)Lcom/vk/sdk/api/VKRequest;", "GetGet_Lcom_vk_sdk_api_VKParameters_Handler")]
		public virtual unsafe global::Com.VK.Sdk.Api.VKRequest Get (global::Com.VK.Sdk.Api.VKParameters p0)
		{
			if (id_get_Lcom_vk_sdk_api_VKParameters_ == IntPtr.Zero)
				id_get_Lcom_vk_sdk_api_VKParameters_ = JNIEnv.GetMethodID (class_ref, "get", "(Lcom/vk/sdk/api/VKParameters;)Lcom/vk/sdk/api/VKRequest;");
			global::Com.VK.Sdk.Api.VKRequest __ret;
			if (GetType () == ThresholdType)
				__ret = global::Java.Lang.Object.GetObject<global::Com.VK.Sdk.Api.VKRequest> (JNIEnv.CallObjectMethod  (Handle, id_get_Lcom_vk_sdk_api_VKParameters_, new JValue (p0)), JniHandleOwnership.TransferLocalRef);
			else
				__ret = global::Java.Lang.Object.GetObject<global::Com.VK.Sdk.Api.VKRequest> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "get", "(Lcom/vk/sdk/api/VKParameters;)Lcom/vk/sdk/api/VKRequest;"), new JValue (p0)), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}

		/// <summary>
		/// Callback delegate for getBanned, cached so repeated registrations share one instance.
		/// </summary>
		static Delegate cb_getBanned_Lcom_vk_sdk_api_VKParameters_;
#pragma warning disable 0169
		/// <summary>
		/// Builds the wrapper delegate around n_GetBanned only when the field is still null.
		/// </summary>
		static Delegate GetGetBanned_Lcom_vk_sdk_api_VKParameters_Handler ()
		{
			if (cb_getBanned_Lcom_vk_sdk_api_VKParameters_ == null)
				cb_getBanned_Lcom_vk_sdk_api_VKParameters_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetBanned_Lcom_vk_sdk_api_VKParameters_);
			return cb_getBanned_Lcom_vk_sdk_api_VKParameters_;
		}

		/// <summary>
		/// Bridges a Java call of getBanned into the virtual managed method, borrowing both
		/// incoming references and returning a new local one.
		/// </summary>
		static IntPtr n_GetBanned_Lcom_vk_sdk_api_VKParameters_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.VK.Sdk.Api.Methods.VKApiGroups __this = global::Java.Lang.Object.GetObject<global::Com.VK.Sdk.Api.Methods.VKApiGroups> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.VK.Sdk.Api.VKParameters p0 = global::Java.Lang.Object.GetObject<global::Com.VK.Sdk.Api.VKParameters> (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.GetBanned (p0));
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID reused across all exact-type instances, because the ID belongs to the class,
		/// not to any object.
		/// </summary>
		static IntPtr id_getBanned_Lcom_vk_sdk_api_VKParameters_;
		/// <summary>
		/// The descriptor reads as: one VKParameters argument, returning a VKRequest. The same
		/// descriptor string appears in the attribute, the cached lookup and the nonvirtual lookup,
		/// so all three must change together.
		/// </summary>
		[Register ("getBanned", "(Lcom/vk/sdk/api/VKParameters;)Lcom/vk/sdk/api/VKRequest;", "GetGetBanned_Lcom_vk_sdk_api_VKParameters_Handler")]
		public virtual unsafe global::Com.VK.Sdk.Api.VKRequest GetBanned (global::Com.VK.Sdk.Api.VKParameters p0)
		{
			if (id_getBanned_Lcom_vk_sdk_api_VKParameters_ == IntPtr.Zero)
				id_getBanned_Lcom_vk_sdk_api_VKParameters_ = JNIEnv.GetMethodID (class_ref, "getBanned", "(Lcom/vk/sdk/api/VKParameters;)Lcom/vk/sdk/api/VKRequest;");
			global::Com.VK.Sdk.Api.VKRequest __ret;
			if (GetType () == ThresholdType)
				__ret = global::Java.Lang.Object.GetObject<global::Com.VK.Sdk.Api.VKRequest> (JNIEnv.CallObjectMethod  (Handle, id_getBanned_Lcom_vk_sdk_api_VKParameters_, new JValue (p0)), JniHandleOwnership.TransferLocalRef);
			else
				__ret = global::Java.Lang.Object.GetObject<global::Com.VK.Sdk.Api.VKRequest> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getBanned", "(Lcom/vk/sdk/api/VKParameters;)Lcom/vk/sdk/api/VKRequest;"), new JValue (p0)), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}

		/// <summary>
		/// Callback delegate for getById. It stays null until the runtime asks for the handler.
		/// </summary>
		static Delegate cb_getById_Lcom_vk_sdk_api_VKParameters_;
#pragma warning disable 0169
		/// <summary>
		/// Lazily wraps n_GetById; the cast fixes the delegate's signature to three handles in and
		/// one handle out.
		/// </summary>
		static Delegate GetGetById_Lcom_vk_sdk_api_VKParameters_Handler ()
		{
			if (cb_getById_Lcom_vk_sdk_api_VKParameters_ == null)
				cb_getById_Lcom_vk_sdk_api_VKParameters_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetById_Lcom_vk_sdk_api_VKParameters_);
			return cb_getById_Lcom_vk_sdk_api_VKParameters_;
		}

		/// <summary>
		/// Resolves managed wrappers for the Java receiver and argument, then calls the overridable
		/// GetById so subclass logic handles calls that start in Java.
		/// </summary>
		static IntPtr n_GetById_Lcom_vk_sdk_api_VKParameters_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.VK.Sdk.Api.Methods.VKApiGroups __this = global::Java.Lang.Object.GetObject<global::Com.VK.Sdk.Api.Methods.VKApiGroups> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.VK.Sdk.Api.VKParameters p0 = global::Java.Lang.Object.GetObject<global::Com.VK.Sdk.Api.VKParameters> (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.GetById (p0));
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached getById method ID used on the virtual path.
		/// </summary>
		static IntPtr id_getById_Lcom_vk_sdk_api_VKParameters_;
		/// <summary>
		/// On a subclass instance the ID lookup on ThresholdClass repeats on every call, because
		/// only the class_ref ID is cached.
		/// </summary>
		[Register ("getById", "(Lcom/vk/sdk/api/VKParameters;)Lcom/vk/sdk/api/VKRequest;", "GetGetById_Lcom_vk_sdk_api_VKParameters_Handler")]
		public virtual unsafe global::Com.VK.Sdk.Api.VKRequest GetById (global::Com.VK.Sdk.Api.VKParameters p0)
		{
			if (id_getById_Lcom_vk_sdk_api_VKParameters_ == IntPtr.Zero)
				id_getById_Lcom_vk_sdk_api_VKParameters_ = JNIEnv.GetMethodID (class_ref, "getById", "(Lcom/vk/sdk/api/VKParameters;)Lcom/vk/sdk/api/VKRequest;");
			global::Com.VK.Sdk.Api.VKRequest __ret;
			if (GetType () == ThresholdType)
				__ret = global::Java.Lang.Object.GetObject<global::Com.VK.Sdk.Api.VKRequest> (JNIEnv.CallObjectMethod  (Handle, id_getById_Lcom_vk_sdk_api_VKParameters_, new JValue (p0)), JniHandleOwnership.TransferLocalRef);
			else
				__ret = global::Java.Lang.Object.GetObject<global::Com.VK.Sdk.Api.VKRequest> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getById", "(Lcom/vk/sdk/api/VKParameters;)Lcom/vk/sdk/api/VKRequest;"), new JValue (p0)), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}

		/// <summary>
		/// Delegate for Java calls of getInvites, built once on demand.
		/// </summary>
		static Delegate cb_getInvites_Lcom_vk_sdk_api_VKParameters_;
#pragma warning disable 0169
		/// <summary>
		/// Returns the cached delegate, creating it the first time the runtime requests it.
		/// </summary>
		static Delegate GetGetInvites_Lcom_vk_sdk_api_VKParameters_Handler ()
		{
			if (cb_getInvites_Lcom_vk_sdk_api_VKParameters_ == null)
				cb_getInvites_Lcom_vk_sdk_api_VKParameters_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetInvites_Lcom_vk_sdk_api_VKParameters_);
			return cb_getInvites_Lcom_vk_sdk_api_VKParameters_;
		}

		/// <summary>
		/// Argument and receiver references are borrowed (DoNotTransfer). The only reference this
		/// method creates is the returned local handle.
		/// </summary>
		static IntPtr n_GetInvites_Lcom_vk_sdk_api_VKParameters_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.VK.Sdk.Api.Methods.VKApiGroups __this = global::Java.Lang.Object.GetObject<global::Com.VK.Sdk.Api.Methods.VKApiGroups> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.VK.Sdk.Api.VKParameters p0 = global::Java.Lang.Object.GetObject<global::Com.VK.Sdk.Api.VKParameters> (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.GetInvites (p0));
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Static, so one lookup serves every instance of the exact type.
		/// </summary>
		static IntPtr id_getInvites_Lcom_vk_sdk_api_VKParameters_;
		/// <summary>
		/// Calls the Java getInvites and wraps its result. Ownership of the returned reference
		/// passes to the wrapper through TransferLocalRef.
		/// </summary>
		[Register ("getInvites", "(Lcom/vk/sdk/api/VKParameters;)Lcom/vk/sdk/api/VKRequest;", "GetGetInvites_Lcom_vk_sdk_api_VKParameters_Handler")]
		public virtual unsafe global::Com.VK.Sdk.Api.VKRequest GetInvites (global::Com.VK.Sdk.Api.VKParameters p0)
		{
			if (id_getInvites_Lcom_vk_sdk_api_VKParameters_ == IntPtr.Zero)
				id_getInvites_Lcom_vk_sdk_api_VKParameters_ = JNIEnv.GetMethodID (class_ref, "getInvites", "(Lcom/vk/sdk/api/VKParameters;)Lcom/vk/sdk/api/VKRequest;");
			global::Com.VK.Sdk.Api.VKRequest __ret;
			if (GetType () == ThresholdType)
				__ret = global::Java.Lang.Object.GetObject<global::Com.VK.Sdk.Api.VKRequest> (JNIEnv.CallObjectMethod  (Handle, id_getInvites_Lcom_vk_sdk_api_VKParameters_, new JValue (p0)), JniHandleOwnership.TransferLocalRef);
			else
				__ret = global::Java.Lang.Object.GetObject<global::Com.VK.Sdk.Api.VKRequest> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getInvites", "(Lcom/vk/sdk/api/VKParameters;)Lcom/vk/sdk/api/VKRequest;"), new JValue (p0)), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}

		/// <summary>
		/// Delegate for the getMembers callback, cached after first creation.
		/// </summary>
		static Delegate cb_getMembers_Lcom_vk_sdk_api_VKParameters_;
#pragma warning disable 0169
		/// <summary>
		/// Handler getter tied to GetMembers through the third Register argument.
		/// </summary>
		static Delegate GetGetMembers_Lcom_vk_sdk_api_VKParameters_Handler ()
		{
			if (cb_getMembers_Lcom_vk_sdk_api_VKParameters_ == null)
				cb_getMembers_Lcom_vk_sdk_api_VKParameters_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetMembers_Lcom_vk_sdk_api_VKParameters_);
			return cb_getMembers_Lcom_vk_sdk_api_VKParameters_;
		}

		/// <summary>
		/// Lets Java-side calls of getMembers reach a managed override by dispatching through the
		/// virtual method.
		/// </summary>
		static IntPtr n_GetMembers_Lcom_vk_sdk_api_VKParameters_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.VK.Sdk.Api.Methods.VKApiGroups __this = global::Java.Lang.Object.GetObject<global::Com.VK.Sdk.Api.Methods.VKApiGroups> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.VK.Sdk.Api.VKParameters p0 = global::Java.Lang.Object.GetObject<global::Com.VK.Sdk.Api.VKParameters> (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.GetMembers (p0));
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Lazily filled getMembers ID, shared by all exact-type instances.
		/// </summary>
		static IntPtr id_getMembers_Lcom_vk_sdk_api_VKParameters_;
		/// <summary>
		/// The exact-type check picks the call form: virtual for VKApiGroups itself, nonvirtual on
		/// ThresholdClass for any subclass, so the Java body runs either way.
		/// </summary>
		[Register ("getMembers", "(Lcom/vk/sdk/api/VKParameters;)Lcom/vk/sdk/api/VKRequest;", "GetGetMembers_Lcom_vk_sdk_api_VKParameters_Handler")]
		public virtual unsafe global::Com.VK.Sdk.Api.VKRequest GetMembers (global::Com.VK.Sdk.Api.VKParameters p0)
		{
			if (id_getMembers_Lcom_vk_sdk_api_VKParameters_ == IntPtr.Zero)
				id_getMembers_Lcom_vk_sdk_api_VKParameters_ = JNIEnv.GetMethodID (class_ref, "getMembers", "(Lcom/vk/sdk/api/VKParameters;)Lcom/vk/sdk/api/VKRequest;");
			global::Com.VK.Sdk.Api.VKRequest __ret;
			if (GetType () == ThresholdType)
				__ret = global::Java.Lang.Object.GetObject<global::Com.VK.Sdk.Api.VKRequest> (JNIEnv.CallObjectMethod  (Handle, id_getMembers_Lcom_vk_sdk_api_VKParameters_, new JValue (p0)), JniHandleOwnership.TransferLocalRef);
			else
				__ret = global::Java.Lang.Object.GetObject<global::Com.VK.Sdk.Api.VKRequest> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getMembers", "(Lcom/vk/sdk/api/VKParameters;)Lcom/vk/sdk/api/VKRequest;"), new JValue (p0)), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}

		/// <summary>
		/// Callback delegate for isMember; despite the name, the Java method returns a VKRequest,
		/// not a boolean.
		/// </summary>
		static Delegate cb_isMember_Lcom_vk_sdk_api_VKParameters_;
#pragma warning disable 0169
		/// <summary>
		/// Creates the isMember wrapper delegate once and returns the same instance afterwards.
		/// </summary>
		static Delegate GetIsMember_Lcom_vk_sdk_api_VKParameters_Handler ()
		{
			if (cb_isMember_Lcom_vk_sdk_api_VKParameters_ == null)
				cb_isMember_Lcom_vk_sdk_api_VKParameters_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_IsMember_Lcom_vk_sdk_api_VKParameters_);
			return cb_isMember_Lcom_vk_sdk_api_VKParameters_;
		}

		/// <summary>
		/// The managed result is converted with ToLocalJniHandle so Java receives a reference it
		/// can use after the call returns.
		/// </summary>
		static IntPtr n_IsMember_Lcom_vk_sdk_api_VKParameters_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.VK.Sdk.Api.Methods.VKApiGroups __this = global::Java.Lang.Object.GetObject<global::Com.VK.Sdk.Api.Methods.VKApiGroups> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.VK.Sdk.Api.VKParameters p0 = global::Java.Lang.Object.GetObject<global::Com.VK.Sdk.Api.VKParameters> (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.IsMember (p0));
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached isMember method ID for the virtual path.
		/// </summary>
		static IntPtr id_isMember_Lcom_vk_sdk_api_VKParameters_;
		/// <summary>
		/// Follows the shared pattern. The descriptor's return type is VKRequest, which is why the
		/// result is wrapped with GetObject of VKRequest.
		/// </summary>
		[Register ("isMember", "(Lcom/vk/sdk/api/VKParameters;)Lcom/vk/sdk/api/VKRequest;", "GetIsMember_Lcom_vk_sdk_api_VKParameters_Handler")]
		public virtual unsafe global::Com.VK.Sdk.Api.VKRequest IsMember (global::Com.VK.Sdk.Api.VKParameters p0)
		{
			if (id_isMember_Lcom_vk_sdk_api_VKParameters_ == IntPtr.Zero)
				id_isMember_Lcom_vk_sdk_api_VKParameters_ = JNIEnv.GetMethodID (class_ref, "isMember", "(Lcom/vk/sdk/api/VKParameters;)Lcom/vk/sdk/api/VKRequest;");
			global::Com.VK.Sdk.Api.VKRequest __ret;
			if (GetType () == ThresholdType)
				__ret = global::Java.Lang.Object.GetObject<global::Com.VK.Sdk.Api.VKRequest> (JNIEnv.CallObjectMethod  (Handle, id_isMember_Lcom_vk_sdk_api_VKParameters_, new JValue (p0)), JniHandleOwnership.TransferLocalRef);
			else
				__ret = global::Java.Lang.Object.GetObject<global::Com.VK.Sdk.Api.VKRequest> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isMember", "(Lcom/vk/sdk/api/VKParameters;)Lcom/vk/sdk/api/VKRequest;"), new JValue (p0)), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}

		/// <summary>
		/// Delegate for Java calls of join, created on first request.
		/// </summary>
		static Delegate cb_join_Lcom_vk_sdk_api_VKParameters_;
#pragma warning disable 0169
		/// <summary>
		/// Handler getter for join; the string in Join's Register attribute refers to this exact
		/// name.
		/// </summary>
		static Delegate GetJoin_Lcom_vk_sdk_api_VKParameters_Handler ()
		{
			if (cb_join_Lcom_vk_sdk_api_VKParameters_ == null)
				cb_join_Lcom_vk_sdk_api_VKParameters_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_Join_Lcom_vk_sdk_api_VKParameters_);
			return cb_join_Lcom_vk_sdk_api_VKParameters_;
		}

		/// <summary>
		/// Wraps the borrowed handles and forwards to the virtual Join.
		/// </summary>
		static IntPtr n_Join_Lcom_vk_sdk_api_VKParameters_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.VK.Sdk.Api.Methods.VKApiGroups __this = global::Java.Lang.Object.GetObject<global::Com.VK.Sdk.Api.Methods.VKApiGroups> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.VK.Sdk.Api.VKParameters p0 = global::Java.Lang.Object.GetObject<global::Com.VK.Sdk.Api.VKParameters> (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.Join (p0));
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached join method ID used on the virtual path.
		/// </summary>
		static IntPtr id_join_Lcom_vk_sdk_api_VKParameters_;
		/// <summary>
		/// Builds the request through Java; calling it on a subclass skips any Java-side override
		/// and runs this class's body.
		/// </summary>
		[Register ("join", "(Lcom/vk/sdk/api/VKParameters;)Lcom/vk/sdk/api/VKRequest;", "GetJoin_Lcom_vk_sdk_api_VKParameters_Handler")]
		public virtual unsafe global::Com.VK.Sdk.Api.VKRequest Join (global::Com.VK.Sdk.Api.VKParameters p0)
		{
			if (id_join_Lcom_vk_sdk_api_VKParameters_ == IntPtr.Zero)
				id_join_Lcom_vk_sdk_api_VKParameters_ = JNIEnv.GetMethodID (class_ref, "join", "(Lcom/vk/sdk/api/VKParameters;)Lcom/vk/sdk/api/VKRequest;");
			global::Com.VK.Sdk.Api.VKRequest __ret;
			if (GetType () == ThresholdType)
				__ret = global::Java.Lang.Object.GetObject<global::Com.VK.Sdk.Api.VKRequest> (JNIEnv.CallObjectMethod  (Handle, id_join_Lcom_vk_sdk_api_VKParameters_, new JValue (p0)), JniHandleOwnership.TransferLocalRef);
			else
				__ret = global::Java.Lang.Object.GetObject<global::Com.VK.Sdk.Api.VKRequest> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "join", "(Lcom/vk/sdk/api/VKParameters;)Lcom/vk/sdk/api/VKRequest;"), new JValue (p0)), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}

		/// <summary>
		/// Delegate for the VKParameters overload of leave. The int overload has its own field, so
		/// the two overloads never share a delegate.
		/// </summary>
		static Delegate cb_leave_Lcom_vk_sdk_api_VKParameters_;
#pragma warning disable 0169
		/// <summary>
		/// Wraps n_Leave for the parameter-object overload only.
		/// </summary>
		static Delegate GetLeave_Lcom_vk_sdk_api_VKParameters_Handler ()
		{
			if (cb_leave_Lcom_vk_sdk_api_VKParameters_ == null)
				cb_leave_Lcom_vk_sdk_api_VKParameters_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_Leave_Lcom_vk_sdk_api_VKParameters_);
			return cb_leave_Lcom_vk_sdk_api_VKParameters_;
		}

		/// <summary>
		/// Handles Java calls of leave(VKParameters) and calls the matching managed overload by
		/// argument type.
		/// </summary>
		static IntPtr n_Leave_Lcom_vk_sdk_api_VKParameters_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.VK.Sdk.Api.Methods.VKApiGroups __this = global::Java.Lang.Object.GetObject<global::Com.VK.Sdk.Api.Methods.VKApiGroups> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.VK.Sdk.Api.VKParameters p0 = global::Java.Lang.Object.GetObject<global::Com.VK.Sdk.Api.VKParameters> (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.Leave (p0));
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// ID for leave with a VKParameters argument. The same Java name with a different
		/// descriptor yields a different ID, so the overloads keep separate caches.
		/// </summary>
		static IntPtr id_leave_Lcom_vk_sdk_api_VKParameters_;
		/// <summary>
		/// Parameter-object form of leave; see Leave(int) below for the primitive form.
		/// </summary>
		[Register ("leave", "(Lcom/vk/sdk/api/VKParameters;)Lcom/vk/sdk/api/VKRequest;", "GetLeave_Lcom_vk_sdk_api_VKParameters_Handler")]
		public virtual unsafe global::Com.VK.Sdk.Api.VKRequest Leave (global::Com.VK.Sdk.Api.VKParameters p0)
		{
			if (id_leave_Lcom_vk_sdk_api_VKParameters_ == IntPtr.Zero)
				id_leave_Lcom_vk_sdk_api_VKParameters_ = JNIEnv.GetMethodID (class_ref, "leave", "(Lcom/vk/sdk/api/VKParameters;)Lcom/vk/sdk/api/VKRequest;");
			global::Com.VK.Sdk.Api.VKRequest __ret;
			if (GetType () == ThresholdType)
				__ret = global::Java.Lang.Object.GetObject<global::Com.VK.Sdk.Api.VKRequest> (JNIEnv.CallObjectMethod  (Handle, id_leave_Lcom_vk_sdk_api_VKParameters_, new JValue (p0)), JniHandleOwnership.TransferLocalRef);
			else
				__ret = global::Java.Lang.Object.GetObject<global::Com.VK.Sdk.Api.VKRequest> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "leave", "(Lcom/vk/sdk/api/VKParameters;)Lcom/vk/sdk/api/VKRequest;"), new JValue (p0)), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}

		/// <summary>
		/// Delegate for the leave(int) callback, separate from the VKParameters overload.
		/// </summary>
		static Delegate cb_leave_I;
#pragma warning disable 0169
		/// <summary>
		/// The Func type takes an int in place of an argument handle, matching the "(I)"
		/// descriptor.
		/// </summary>
		static Delegate GetLeave_IHandler ()
		{
			if (cb_leave_I == null)
				cb_leave_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_Leave_I);
			return cb_leave_I;
		}

		/// <summary>
		/// The int arrives by value across JNI, so only the receiver needs a wrapper lookup before
		/// calling the managed int overload.
		/// </summary>
		static IntPtr n_Leave_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.VK.Sdk.Api.Methods.VKApiGroups __this = global::Java.Lang.Object.GetObject<global::Com.VK.Sdk.Api.Methods.VKApiGroups> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Leave (p0));
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for the "(I)" overload of leave.
		/// </summary>
		static IntPtr id_leave_I;
		/// <summary>
		/// The int is passed in a JValue as a Java int. Unlike the other methods, this one returns
		/// straight from each branch, with the same ownership of the result.
		/// </summary>
		[Register ("leave", "(I)Lcom/vk/sdk/api/VKRequest;", "GetLeave_IHandler")]
		public virtual unsafe global::Com.VK.Sdk.Api.VKRequest Leave (int p0)
		{
			if (id_leave_I == IntPtr.Zero)
				id_leave_I = JNIEnv.GetMethodID (class_ref, "leave", "(I)Lcom/vk/sdk/api/VKRequest;");
			if (GetType () == ThresholdType)
				return global::Java.Lang.Object.GetObject<global::Com.VK.Sdk.Api.VKRequest> (JNIEnv.CallObjectMethod  (Handle, id_leave_I, new JValue (p0)), JniHandleOwnership.TransferLocalRef);
			else
				return global::Java.Lang.Object.GetObject<global::Com.VK.Sdk.Api.VKRequest> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "leave", "(I)Lcom/vk/sdk/api/VKRequest;"), new JValue (p0)), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Callback delegate for search, cached after first use.
		/// </summary>
		static Delegate cb_search_Lcom_vk_sdk_api_VKParameters_;
#pragma warning disable 0169
		/// <summary>
		/// Lazily builds and returns the search delegate.
		/// </summary>
		static Delegate GetSearch_Lcom_vk_sdk_api_VKParameters_Handler ()
		{
			if (cb_search_Lcom_vk_sdk_api_VKParameters_ == null)
				cb_search_Lcom_vk_sdk_api_VKParameters_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_Search_Lcom_vk_sdk_api_VKParameters_);
			return cb_search_Lcom_vk_sdk_api_VKParameters_;
		}

		/// <summary>
		/// Forwards a Java call of search to the virtual managed Search, borrowing both incoming
		/// handles.
		/// </summary>
		static IntPtr n_Search_Lcom_vk_sdk_api_VKParameters_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.VK.Sdk.Api.Methods.VKApiGroups __this = global::Java.Lang.Object.GetObject<global::Com.VK.Sdk.Api.Methods.VKApiGroups> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.VK.Sdk.Api.VKParameters p0 = global::Java.Lang.Object.GetObject<global::Com.VK.Sdk.Api.VKParameters> (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.Search (p0));
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached search ID; zero only until the first exact-type call.
		/// </summary>
		static IntPtr id_search_Lcom_vk_sdk_api_VKParameters_;
		/// <summary>
		/// Same dispatch rule as the other methods: exact type uses the cached ID virtually, a
		/// subclass uses a fresh ThresholdClass lookup nonvirtually.
		/// </summary>
		[Register ("search", "(Lcom/vk/sdk/api/VKParameters;)Lcom/vk/sdk/api/VKRequest;", "GetSearch_Lcom_vk_sdk_api_VKParameters_Handler")]
		public virtual unsafe global::Com.VK.Sdk.Api.VKRequest Search (global::Com.VK.Sdk.Api.VKParameters p0)
		{
			if (id_search_Lcom_vk_sdk_api_VKParameters_ == IntPtr.Zero)
				id_search_Lcom_vk_sdk_api_VKParameters_ = JNIEnv.GetMethodID (class_ref, "search", "(Lcom/vk/sdk/api/VKParameters;)Lcom/vk/sdk/api/VKRequest;");
			global::Com.VK.Sdk.Api.VKRequest __ret;
			if (GetType () == ThresholdType)
				__ret = global::Java.Lang.Object.GetObject<global::Com.VK.Sdk.Api.VKRequest> (JNIEnv.CallObjectMethod  (Handle, id_search_Lcom_vk_sdk_api_VKParameters_, new JValue (p0)), JniHandleOwnership.TransferLocalRef);
			else
				__ret = global::Java.Lang.Object.GetObject<global::Com.VK.Sdk.Api.VKRequest> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "search", "(Lcom/vk/sdk/api/VKParameters;)Lcom/vk/sdk/api/VKRequest;"), new JValue (p0)), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}

		/// <summary>
		/// Delegate for Java calls of unbanUser, created at most once.
		/// </summary>
		static Delegate cb_unbanUser_Lcom_vk_sdk_api_VKParameters_;
#pragma warning disable 0169
		/// <summary>
		/// Handler getter named in UnbanUser's Register attribute.
		/// </summary>
		static Delegate GetUnbanUser_Lcom_vk_sdk_api_VKParameters_Handler ()
		{
			if (cb_unbanUser_Lcom_vk_sdk_api_VKParameters_ == null)
				cb_unbanUser_Lcom_vk_sdk_api_VKParameters_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_UnbanUser_Lcom_vk_sdk_api_VKParameters_);
			return cb_unbanUser_Lcom_vk_sdk_api_VKParameters_;
		}

		/// <summary>
		/// Borrows the receiver and argument handles, calls the virtual UnbanUser and returns a new
		/// local reference to the result.
		/// </summary>
		static IntPtr n_UnbanUser_Lcom_vk_sdk_api_VKParameters_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.VK.Sdk.Api.Methods.VKApiGroups __this = global::Java.Lang.Object.GetObject<global::Com.VK.Sdk.Api.Methods.VKApiGroups> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.VK.Sdk.Api.VKParameters p0 = global::Java.Lang.Object.GetObject<global::Com.VK.Sdk.Api.VKParameters> (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.UnbanUser (p0));
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached unbanUser method ID for exact-type instances.
		/// </summary>
		static IntPtr id_unbanUser_Lcom_vk_sdk_api_VKParameters_;
		/// <summary>
		/// The last builder in the class; it follows the same lookup, dispatch and ownership rules
		/// as every method above it.
		/// </summary>
		[Register ("unbanUser", "(Lcom/vk/sdk/api/VKParameters;)Lcom/vk/sdk/api/VKRequest;", "GetUnbanUser_Lcom_vk_sdk_api_VKParameters_Handler")]
		public virtual unsafe global::Com.VK.Sdk.Api.VKRequest UnbanUser (global::Com.VK.Sdk.Api.VKParameters p0)
		{
			if (id_unbanUser_Lcom_vk_sdk_api_VKParameters_ == IntPtr.Zero)
				id_unbanUser_Lcom_vk_sdk_api_VKParameters_ = JNIEnv.GetMethodID (class_ref, "unbanUser", "(Lcom/vk/sdk/api/VKParameters;)Lcom/vk/sdk/api/VKRequest;");
			global::Com.VK.Sdk.Api.VKRequest __ret;
			if (GetType () == ThresholdType)
				__ret = global::Java.Lang.Object.GetObject<global::Com.VK.Sdk.Api.VKRequest> (JNIEnv.CallObjectMethod  (Handle, id_unbanUser_Lcom_vk_sdk_api_VKParameters_, new JValue (p0)), JniHandleOwnership.TransferLocalRef);
			else
				__ret = global::Java.Lang.Object.GetObject<global::Com.VK.Sdk.Api.VKRequest> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "unbanUser", "(Lcom/vk/sdk/api/VKParameters;)Lcom/vk/sdk/api/VKRequest;"), new JValue (p0)), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}

	}
}
