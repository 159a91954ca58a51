/*
 * Wraps the Java class com/vk/sdk/api/methods/VKApiFriends for managed code, and managed classes
 * can subclass it. Every bound method takes one VKParameters, passes it to the Java method of the
 * same name, and wraps the VKRequest that Java returns. Calls go two ways. A managed call looks up
 * and caches a JNI method ID, then calls Java either virtually or, for a managed subclass,
 * non-virtually on this class. A Java call on a subclass peer comes back through an n_ callback,
 * found by name from each Register attribute. The class handle, method IDs and callback delegates
 * are static, filled on first use and shared by every instance.
 */
using System;
using Android.Runtime;

namespace Com.VK.Sdk.Api.Methods
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.vk.sdk.api.methods']/class[@name='VKApiFriends']"
	[global::Android.Runtime.Register ("com/vk/sdk/api/methods/VKApiFriends", DoNotGenerateAcw=true)]
	public class VKApiFriends : global::Com.VK.Sdk.Api.VKApiBase
	{
		/// <summary>
		/// Class reference for the Java type. It stays zero until class_ref is first read.
		/// FindClass then stores the handle here through the ref argument and returns the stored
		/// value on later reads.
		/// </summary>
		internal static IntPtr java_class_handle;
		/// <summary>
		/// Every method-ID lookup and the non-virtual call path read this property, so the class
		/// lookup only happens when java_class_handle is still zero.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/vk/sdk/api/methods/VKApiFriends", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType mark where this Java class ends and managed subclasses
		/// begin. The bound methods compare GetType() with ThresholdType. When the two differ, they
		/// call the Java implementation on ThresholdClass non-virtually.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Because this returns exactly VKApiFriends, the check GetType() == ThresholdType holds
		/// only for plain VKApiFriends instances. Take a managed class MyFriends that derives from
		/// this one: for it the check fails, and every bound call takes the non-virtual branch.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (VKApiFriends); }
		}

		/// <summary>
		/// Wraps a Java object that already exists; no Java constructor runs. The transfer argument
		/// tells the base whether this wrapper takes over javaReference or leaves it with the
		/// caller.
		/// </summary>
		protected VKApiFriends (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Method ID of the Java no-argument constructor. It is looked up on the first construction
		/// of an exact VKApiFriends and reused after that.
		/// </summary>
		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.vk.sdk.api.methods']/class[@name='VKApiFriends']/constructor[@name='VKApiFriends' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public VKApiFriends () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base constructor was given IntPtr.Zero, so Handle is normally zero here. A
			// non-zero handle means a Java object is already attached, and returning keeps a
			// second one from being created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// A managed subclass needs a Java object of its own Java type, so that Java-side
				// virtual calls reach its overrides. StartCreateInstance with GetType() and "()V"
				// uses that type and its no-argument constructor in place of this class's.
				if (GetType () != typeof (VKApiFriends)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					// Runs the Java constructor on the object whose local reference SetHandle has
					// just taken over. The return skips the exact-type path below.
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				// Exact VKApiFriends path. The constructor ID is found once against class_ref and
				// cached in id_ctor for later instances.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				// TransferLocalRef makes this wrapper the owner of the new object's local
				// reference. FinishCreateInstance then runs the constructor on Handle, so it must
				// come after SetHandle, because Handle is still zero before it.
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		/// <summary>
		/// Delegate for Java calls to add on managed subclasses. Once created it stays referenced
		/// in this static field, so the garbage collector cannot reclaim it while Java may still
		/// call through it.
		/// </summary>
		static Delegate cb_add_Lcom_vk_sdk_api_VKParameters_;

#pragma warning disable 0169
		/// <summary>
		/// Found by name from the third argument of Add's Register attribute. The runtime calls it
		/// when it binds native methods for a Java subclass peer, and gets back the delegate over
		/// n_Add_Lcom_vk_sdk_api_VKParameters_. JNINativeWrapper.CreateDelegate wraps that callback
		/// to handle exceptions at the JNI boundary.
		/// </summary>
		static Delegate GetAdd_Lcom_vk_sdk_api_VKParameters_Handler ()
		{
			// The delegate is created on the first request only; every later request returns the
			// same object.
			if (cb_add_Lcom_vk_sdk_api_VKParameters_ == null)
				cb_add_Lcom_vk_sdk_api_VKParameters_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_Add_Lcom_vk_sdk_api_VKParameters_);
			return cb_add_Lcom_vk_sdk_api_VKParameters_;
		}

		/// <summary>
		/// Entry point when Java calls add on an object whose managed type overrides Add. Java
		/// still owns both incoming references, so each GetObject uses DoNotTransfer: it finds or
		/// creates a managed peer without taking ownership.
		/// </summary>
		static IntPtr n_Add_Lcom_vk_sdk_api_VKParameters_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			VKApiFriends __this = global::Java.Lang.Object.GetObject<VKApiFriends> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.VK.Sdk.Api.VKParameters p0 = global::Java.Lang.Object.GetObject<global::Com.VK.Sdk.Api.VKParameters> (native_p0, JniHandleOwnership.DoNotTransfer);
			// Add is virtual, so this call reaches the subclass override. ToLocalJniHandle gives
			// the Java caller a new local reference to the returned VKRequest.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.Add (p0));
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID of Java add, looked up against class_ref on the first call. The signature
		/// string has to match the Java declaration exactly, or the lookup fails.
		/// </summary>
		static IntPtr id_add_Lcom_vk_sdk_api_VKParameters_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.vk.sdk.api.methods']/class[@name='VKApiFriends']/method[@name='add' and count(parameter)=1 and parameter[1][@type='com.vk.sdk.api.VKParameters']]"
		[Register ("add", "(Lcom/vk/sdk/api/VKParameters;)Lcom/vk/sdk/api/VKRequest;", "GetAdd_Lcom_vk_sdk_api_VKParameters_Handler")]
		public virtual unsafe global::Com.VK.Sdk.Api.VKRequest Add (global::Com.VK.Sdk.Api.VKParameters p0)
		{
			if (id_add_Lcom_vk_sdk_api_VKParameters_ == IntPtr.Zero)
				id_add_Lcom_vk_sdk_api_VKParameters_ = JNIEnv.GetMethodID (class_ref, "add", "(Lcom/vk/sdk/api/VKParameters;)Lcom/vk/sdk/api/VKRequest;");
			try {

				// An exact instance makes an ordinary virtual JNI call with the cached ID. A
				// subclass instead calls ThresholdClass's add non-virtually. A virtual call there
				// would send Java to the subclass peer's add, then to n_Add, then back into the
				// managed override, so base.Add inside an override would recurse forever. The ID
				// for this branch is looked up again on every call. GetObject with
				// TransferLocalRef takes over the returned local reference.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Com.VK.Sdk.Api.VKRequest> (JNIEnv.CallObjectMethod  (Handle, id_add_Lcom_vk_sdk_api_VKParameters_, new JValue (p0)), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Com.VK.Sdk.Api.VKRequest> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "add", "(Lcom/vk/sdk/api/VKParameters;)Lcom/vk/sdk/api/VKRequest;"), new JValue (p0)), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Delegate backing Java calls to addList. It is created and kept on the same terms as the
		/// add delegate.
		/// </summary>
		static Delegate cb_addList_Lcom_vk_sdk_api_VKParameters_;

#pragma warning disable 0169
		/// <summary>
		/// The runtime finds this getter through the name in AddList's Register attribute. It
		/// returns one cached delegate over n_AddList_Lcom_vk_sdk_api_VKParameters_ each time.
		/// </summary>
		static Delegate GetAddList_Lcom_vk_sdk_api_VKParameters_Handler ()
		{
			if (cb_addList_Lcom_vk_sdk_api_VKParameters_ == null)
				cb_addList_Lcom_vk_sdk_api_VKParameters_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_AddList_Lcom_vk_sdk_api_VKParameters_);
			return cb_addList_Lcom_vk_sdk_api_VKParameters_;
		}

		/// <summary>
		/// Turns Java's this and argument into managed wrappers without owning them, calls the
		/// virtual AddList, and returns its result to Java as a fresh local reference.
		/// </summary>
		static IntPtr n_AddList_Lcom_vk_sdk_api_VKParameters_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			VKApiFriends __this = global::Java.Lang.Object.GetObject<VKApiFriends> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.VK.Sdk.Api.VKParameters p0 = global::Java.Lang.Object.GetObject<global::Com.VK.Sdk.Api.VKParameters> (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.AddList (p0));
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// A zero value means addList has not been resolved yet. A JNI method ID stays valid while
		/// its class is loaded, so one lookup serves every instance.
		/// </summary>
		static IntPtr id_addList_Lcom_vk_sdk_api_VKParameters_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.vk.sdk.api.methods']/class[@name='VKApiFriends']/method[@name='addList' and count(parameter)=1 and parameter[1][@type='com.vk.sdk.api.VKParameters']]"
		[Register ("addList", "(Lcom/vk/sdk/api/VKParameters;)Lcom/vk/sdk/api/VKRequest;", "GetAddList_Lcom_vk_sdk_api_VKParameters_Handler")]
		public virtual unsafe global::Com.VK.Sdk.Api.VKRequest AddList (global::Com.VK.Sdk.Api.VKParameters p0)
		{
			if (id_addList_Lcom_vk_sdk_api_VKParameters_ == IntPtr.Zero)
				id_addList_Lcom_vk_sdk_api_VKParameters_ = JNIEnv.GetMethodID (class_ref, "addList", "(Lcom/vk/sdk/api/VKParameters;)Lcom/vk/sdk/api/VKRequest;");
			try {

				// p0 is passed as a JValue built from its Java handle. TransferLocalRef lets the
				// result wrapper take over and release the returned local reference, so repeated
				// calls do not pile up JNI local references.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Com.VK.Sdk.Api.VKRequest> (JNIEnv.CallObjectMethod  (Handle, id_addList_Lcom_vk_sdk_api_VKParameters_, new JValue (p0)), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Com.VK.Sdk.Api.VKRequest> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "addList", "(Lcom/vk/sdk/api/VKParameters;)Lcom/vk/sdk/api/VKRequest;"), new JValue (p0)), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Delegate through which Java reaches managed overrides of AreFriends.
		/// </summary>
		static Delegate cb_areFriends_Lcom_vk_sdk_api_VKParameters_;

#pragma warning disable 0169
		/// <summary>
		/// Runs only for Java subclass peers whose managed type is being bound. A plain
		/// VKApiFriends never enters Java-to-managed dispatch through this getter.
		/// </summary>
		static Delegate GetAreFriends_Lcom_vk_sdk_api_VKParameters_Handler ()
		{
			// There is no lock. Two threads arriving at the same time may each create a delegate,
			// and the later assignment replaces an equivalent one.
			if (cb_areFriends_Lcom_vk_sdk_api_VKParameters_ == null)
				cb_areFriends_Lcom_vk_sdk_api_VKParameters_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_AreFriends_Lcom_vk_sdk_api_VKParameters_);
			return cb_areFriends_Lcom_vk_sdk_api_VKParameters_;
		}

		/// <summary>
		/// The same conversion as the other callbacks: Java references come in, managed wrappers
		/// are made without ownership, the managed method runs, and a local reference goes out.
		/// </summary>
		static IntPtr n_AreFriends_Lcom_vk_sdk_api_VKParameters_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			VKApiFriends __this = global::Java.Lang.Object.GetObject<VKApiFriends> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.VK.Sdk.Api.VKParameters p0 = global::Java.Lang.Object.GetObject<global::Com.VK.Sdk.Api.VKParameters> (native_p0, JniHandleOwnership.DoNotTransfer);
			// Calling through __this, not the Java method, keeps dispatch on the managed side,
			// where the override lives.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.AreFriends (p0));
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for areFriends on the exact-type path only. The subclass path looks up its own
		/// ID against ThresholdClass.
		/// </summary>
		static IntPtr id_areFriends_Lcom_vk_sdk_api_VKParameters_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.vk.sdk.api.methods']/class[@name='VKApiFriends']/method[@name='areFriends' and count(parameter)=1 and parameter[1][@type='com.vk.sdk.api.VKParameters']]"
		[Register ("areFriends", "(Lcom/vk/sdk/api/VKParameters;)Lcom/vk/sdk/api/VKRequest;", "GetAreFriends_Lcom_vk_sdk_api_VKParameters_Handler")]
		public virtual unsafe global::Com.VK.Sdk.Api.VKRequest AreFriends (global::Com.VK.Sdk.Api.VKParameters p0)
		{
			if (id_areFriends_Lcom_vk_sdk_api_VKParameters_ == IntPtr.Zero)
				id_areFriends_Lcom_vk_sdk_api_VKParameters_ = JNIEnv.GetMethodID (class_ref, "areFriends", "(Lcom/vk/sdk/api/VKParameters;)Lcom/vk/sdk/api/VKRequest;");
			try {

				// Worked case: for a MyFriends instance, GetType() is MyFriends while
				// ThresholdType is VKApiFriends. The comparison is false, so
				// CallNonvirtualObjectMethod runs the Java areFriends defined on VKApiFriends
				// itself.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Com.VK.Sdk.Api.VKRequest> (JNIEnv.CallObjectMethod  (Handle, id_areFriends_Lcom_vk_sdk_api_VKParameters_, new JValue (p0)), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Com.VK.Sdk.Api.VKRequest> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "areFriends", "(Lcom/vk/sdk/api/VKParameters;)Lcom/vk/sdk/api/VKRequest;"), new JValue (p0)), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Delegate for Java-side delete calls into managed overrides, kept for the life of the
		/// process once made.
		/// </summary>
		static Delegate cb_delete_Lcom_vk_sdk_api_VKParameters_;

#pragma warning disable 0169
		/// <summary>
		/// Its name must equal the connector string in Delete's Register attribute, because the
		/// runtime finds it only by that name.
		/// </summary>
		static Delegate GetDelete_Lcom_vk_sdk_api_VKParameters_Handler ()
		{
			if (cb_delete_Lcom_vk_sdk_api_VKParameters_ == null)
				cb_delete_Lcom_vk_sdk_api_VKParameters_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_Delete_Lcom_vk_sdk_api_VKParameters_);
			return cb_delete_Lcom_vk_sdk_api_VKParameters_;
		}

		/// <summary>
		/// native__this is the Java object receiving delete and native_p0 its argument. Both stay
		/// owned by Java, so each GetObject uses DoNotTransfer.
		/// </summary>
		static IntPtr n_Delete_Lcom_vk_sdk_api_VKParameters_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			VKApiFriends __this = global::Java.Lang.Object.GetObject<VKApiFriends> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.VK.Sdk.Api.VKParameters p0 = global::Java.Lang.Object.GetObject<global::Com.VK.Sdk.Api.VKParameters> (native_p0, JniHandleOwnership.DoNotTransfer);
			// If a subclass override of Delete calls base.Delete, the base method takes its
			// non-virtual branch, and control does not come back into this callback.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.Delete (p0));
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Looked up against class_ref, the class handle shared by the constructor and every method
		/// here.
		/// </summary>
		static IntPtr id_delete_Lcom_vk_sdk_api_VKParameters_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.vk.sdk.api.methods']/class[@name='VKApiFriends']/method[@name='delete' and count(parameter)=1 and parameter[1][@type='com.vk.sdk.api.VKParameters']]"
		[Register ("delete", "(Lcom/vk/sdk/api/VKParameters;)Lcom/vk/sdk/api/VKRequest;", "GetDelete_Lcom_vk_sdk_api_VKParameters_Handler")]
		public virtual unsafe global::Com.VK.Sdk.Api.VKRequest Delete (global::Com.VK.Sdk.Api.VKParameters p0)
		{
			if (id_delete_Lcom_vk_sdk_api_VKParameters_ == IntPtr.Zero)
				id_delete_Lcom_vk_sdk_api_VKParameters_ = JNIEnv.GetMethodID (class_ref, "delete", "(Lcom/vk/sdk/api/VKParameters;)Lcom/vk/sdk/api/VKRequest;");
			try {

				// Only exact VKApiFriends instances use the cached ID. Subclasses call
				// ThresholdClass's delete non-virtually, so Java does not dispatch back into a
				// managed override. Either way the returned local reference is handed to the
				// result wrapper.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Com.VK.Sdk.Api.VKRequest> (JNIEnv.CallObjectMethod  (Handle, id_delete_Lcom_vk_sdk_api_VKParameters_, new JValue (p0)), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Com.VK.Sdk.Api.VKRequest> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "delete", "(Lcom/vk/sdk/api/VKParameters;)Lcom/vk/sdk/api/VKRequest;"), new JValue (p0)), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Delegate serving Java calls to deleteAllRequests on managed subclasses.
		/// </summary>
		static Delegate cb_deleteAllRequests_Lcom_vk_sdk_api_VKParameters_;

#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate on its first call. The cast to Func&lt;IntPtr, IntPtr, IntPtr,
		/// IntPtr&gt; matches the callback's shape: a JNI environment, this, one object argument
		/// and an object result.
		/// </summary>
		static Delegate GetDeleteAllRequests_Lcom_vk_sdk_api_VKParameters_Handler ()
		{
			if (cb_deleteAllRequests_Lcom_vk_sdk_api_VKParameters_ == null)
				cb_deleteAllRequests_Lcom_vk_sdk_api_VKParameters_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_DeleteAllRequests_Lcom_vk_sdk_api_VKParameters_);
			return cb_deleteAllRequests_Lcom_vk_sdk_api_VKParameters_;
		}

		/// <summary>
		/// Callback that the delegate above wraps. It resolves the Java this and argument to
		/// managed objects and forwards to the virtual DeleteAllRequests.
		/// </summary>
		static IntPtr n_DeleteAllRequests_Lcom_vk_sdk_api_VKParameters_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			VKApiFriends __this = global::Java.Lang.Object.GetObject<VKApiFriends> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.VK.Sdk.Api.VKParameters p0 = global::Java.Lang.Object.GetObject<global::Com.VK.Sdk.Api.VKParameters> (native_p0, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle makes a new local reference for the Java caller, who owns it from
			// here on.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.DeleteAllRequests (p0));
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Filled the first time DeleteAllRequests runs on an exact instance; zero until then.
		/// </summary>
		static IntPtr id_deleteAllRequests_Lcom_vk_sdk_api_VKParameters_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.vk.sdk.api.methods']/class[@name='VKApiFriends']/method[@name='deleteAllRequests' and count(parameter)=1 and parameter[1][@type='com.vk.sdk.api.VKParameters']]"
		[Register ("deleteAllRequests", "(Lcom/vk/sdk/api/VKParameters;)Lcom/vk/sdk/api/VKRequest;", "GetDeleteAllRequests_Lcom_vk_sdk_api_VKParameters_Handler")]
		public virtual unsafe global::Com.VK.Sdk.Api.VKRequest DeleteAllRequests (global::Com.VK.Sdk.Api.VKParameters p0)
		{
			if (id_deleteAllRequests_Lcom_vk_sdk_api_VKParameters_ == IntPtr.Zero)
				id_deleteAllRequests_Lcom_vk_sdk_api_VKParameters_ = JNIEnv.GetMethodID (class_ref, "deleteAllRequests", "(Lcom/vk/sdk/api/VKParameters;)Lcom/vk/sdk/api/VKRequest;");
			try {

				// Virtual dispatch for exact instances and non-virtual dispatch for subclasses.
				// The non-virtual call stops Java from dispatching back to the subclass, which
				// would turn base calls into recursion.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Com.VK.Sdk.Api.VKRequest> (JNIEnv.CallObjectMethod  (Handle, id_deleteAllRequests_Lcom_vk_sdk_api_VKParameters_, new JValue (p0)), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Com.VK.Sdk.Api.VKRequest> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "deleteAllRequests", "(Lcom/vk/sdk/api/VKParameters;)Lcom/vk/sdk/api/VKRequest;"), new JValue (p0)), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Delegate for deleteList callbacks from Java.
		/// </summary>
		static Delegate cb_deleteList_Lcom_vk_sdk_api_VKParameters_;

#pragma warning disable 0169
		/// <summary>
		/// Gives the runtime the cached wrapper around n_DeleteList_Lcom_vk_sdk_api_VKParameters_,
		/// creating it on first use.
		/// </summary>
		static Delegate GetDeleteList_Lcom_vk_sdk_api_VKParameters_Handler ()
		{
			if (cb_deleteList_Lcom_vk_sdk_api_VKParameters_ == null)
				cb_deleteList_Lcom_vk_sdk_api_VKParameters_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_DeleteList_Lcom_vk_sdk_api_VKParameters_);
			return cb_deleteList_Lcom_vk_sdk_api_VKParameters_;
		}

		/// <summary>
		/// Reached only when Java calls deleteList on a peer whose managed type overrides
		/// DeleteList. It wraps both references without owning them and returns the override's
		/// result as a new local reference.
		/// </summary>
		static IntPtr n_DeleteList_Lcom_vk_sdk_api_VKParameters_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			VKApiFriends __this = global::Java.Lang.Object.GetObject<VKApiFriends> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.VK.Sdk.Api.VKParameters p0 = global::Java.Lang.Object.GetObject<global::Com.VK.Sdk.Api.VKParameters> (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.DeleteList (p0));
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for Java deleteList, resolved once against class_ref.
		/// </summary>
		static IntPtr id_deleteList_Lcom_vk_sdk_api_VKParameters_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.vk.sdk.api.methods']/class[@name='VKApiFriends']/method[@name='deleteList' and count(parameter)=1 and parameter[1][@type='com.vk.sdk.api.VKParameters']]"
		[Register ("deleteList", "(Lcom/vk/sdk/api/VKParameters;)Lcom/vk/sdk/api/VKRequest;", "GetDeleteList_Lcom_vk_sdk_api_VKParameters_Handler")]
		public virtual unsafe global::Com.VK.Sdk.Api.VKRequest DeleteList (global::Com.VK.Sdk.Api.VKParameters p0)
		{
			if (id_deleteList_Lcom_vk_sdk_api_VKParameters_ == IntPtr.Zero)
				id_deleteList_Lcom_vk_sdk_api_VKParameters_ = JNIEnv.GetMethodID (class_ref, "deleteList", "(Lcom/vk/sdk/api/VKParameters;)Lcom/vk/sdk/api/VKRequest;");
			try {

				// The branch picks virtual or non-virtual invocation by comparing the runtime type
				// with ThresholdType. A subclass pays one extra GetMethodID lookup per call,
				// because that ID is not cached.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Com.VK.Sdk.Api.VKRequest> (JNIEnv.CallObjectMethod  (Handle, id_deleteList_Lcom_vk_sdk_api_VKParameters_, new JValue (p0)), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Com.VK.Sdk.Api.VKRequest> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "deleteList", "(Lcom/vk/sdk/api/VKParameters;)Lcom/vk/sdk/api/VKRequest;"), new JValue (p0)), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Delegate for Java calls to edit on managed subclasses, held statically so it cannot be
		/// garbage-collected.
		/// </summary>
		static Delegate cb_edit_Lcom_vk_sdk_api_VKParameters_;

#pragma warning disable 0169
		/// <summary>
		/// Named in Edit's Register attribute. The delegate it returns wraps
		/// n_Edit_Lcom_vk_sdk_api_VKParameters_ to handle managed exceptions at the JNI boundary.
		/// </summary>
		static Delegate GetEdit_Lcom_vk_sdk_api_VKParameters_Handler ()
		{
			if (cb_edit_Lcom_vk_sdk_api_VKParameters_ == null)
				cb_edit_Lcom_vk_sdk_api_VKParameters_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_Edit_Lcom_vk_sdk_api_VKParameters_);
			return cb_edit_Lcom_vk_sdk_api_VKParameters_;
		}

		/// <summary>
		/// Converts Java's receiver and argument with DoNotTransfer, calls the virtual Edit, and
		/// returns the result as a local reference Java now owns.
		/// </summary>
		static IntPtr n_Edit_Lcom_vk_sdk_api_VKParameters_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			VKApiFriends __this = global::Java.Lang.Object.GetObject<VKApiFriends> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.VK.Sdk.Api.VKParameters p0 = global::Java.Lang.Object.GetObject<global::Com.VK.Sdk.Api.VKParameters> (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.Edit (p0));
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached edit ID. Every caller shares it once the first call has stored it.
		/// </summary>
		static IntPtr id_edit_Lcom_vk_sdk_api_VKParameters_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.vk.sdk.api.methods']/class[@name='VKApiFriends']/method[@name='edit' and count(parameter)=1 and parameter[1][@type='com.vk.sdk.api.VKParameters']]"
		[Register ("edit", "(Lcom/vk/sdk/api/VKParameters;)Lcom/vk/sdk/api/VKRequest;", "GetEdit_Lcom_vk_sdk_api_VKParameters_Handler")]
		public virtual unsafe global::Com.VK.Sdk.Api.VKRequest Edit (global::Com.VK.Sdk.Api.VKParameters p0)
		{
			if (id_edit_Lcom_vk_sdk_api_VKParameters_ == IntPtr.Zero)
				id_edit_Lcom_vk_sdk_api_VKParameters_ = JNIEnv.GetMethodID (class_ref, "edit", "(Lcom/vk/sdk/api/VKParameters;)Lcom/vk/sdk/api/VKRequest;");
			try {

				// Exact instances call edit virtually through the cached ID. Subclasses call the
				// edit defined on ThresholdClass directly, which lets an override call base.Edit
				// without looping back through Java.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Com.VK.Sdk.Api.VKRequest> (JNIEnv.CallObjectMethod  (Handle, id_edit_Lcom_vk_sdk_api_VKParameters_, new JValue (p0)), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Com.VK.Sdk.Api.VKRequest> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "edit", "(Lcom/vk/sdk/api/VKParameters;)Lcom/vk/sdk/api/VKRequest;"), new JValue (p0)), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Delegate backing editList callbacks, created on first request and kept afterwards.
		/// </summary>
		static Delegate cb_editList_Lcom_vk_sdk_api_VKParameters_;

#pragma warning disable 0169
		/// <summary>
		/// The runtime reaches this getter only through the name in EditList's Register attribute.
		/// </summary>
		static Delegate GetEditList_Lcom_vk_sdk_api_VKParameters_Handler ()
		{
			if (cb_editList_Lcom_vk_sdk_api_VKParameters_ == null)
				cb_editList_Lcom_vk_sdk_api_VKParameters_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_EditList_Lcom_vk_sdk_api_VKParameters_);
			return cb_editList_Lcom_vk_sdk_api_VKParameters_;
		}

		/// <summary>
		/// Java-to-managed bridge for editList. It finds the managed peer for native__this, wraps
		/// native_p0, and calls the virtual EditList so a subclass override runs.
		/// </summary>
		static IntPtr n_EditList_Lcom_vk_sdk_api_VKParameters_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			VKApiFriends __this = global::Java.Lang.Object.GetObject<VKApiFriends> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.VK.Sdk.Api.VKParameters p0 = global::Java.Lang.Object.GetObject<global::Com.VK.Sdk.Api.VKParameters> (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.EditList (p0));
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for editList, shared by all instances once it has been looked up.
		/// </summary>
		static IntPtr id_editList_Lcom_vk_sdk_api_VKParameters_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.vk.sdk.api.methods']/class[@name='VKApiFriends']/method[@name='editList' and count(parameter)=1 and parameter[1][@type='com.vk.sdk.api.VKParameters']]"
		[Register ("editList", "(Lcom/vk/sdk/api/VKParameters;)Lcom/vk/sdk/api/VKRequest;", "GetEditList_Lcom_vk_sdk_api_VKParameters_Handler")]
		public virtual unsafe global::Com.VK.Sdk.Api.VKRequest EditList (global::Com.VK.Sdk.Api.VKParameters p0)
		{
			if (id_editList_Lcom_vk_sdk_api_VKParameters_ == IntPtr.Zero)
				id_editList_Lcom_vk_sdk_api_VKParameters_ = JNIEnv.GetMethodID (class_ref, "editList", "(Lcom/vk/sdk/api/VKParameters;)Lcom/vk/sdk/api/VKRequest;");
			try {

				// The VKRequest is wrapped through GetObject with TransferLocalRef, so the wrapper
				// takes over and then releases the local reference from the JNI call.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Com.VK.Sdk.Api.VKRequest> (JNIEnv.CallObjectMethod  (Handle, id_editList_Lcom_vk_sdk_api_VKParameters_, new JValue (p0)), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Com.VK.Sdk.Api.VKRequest> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "editList", "(Lcom/vk/sdk/api/VKParameters;)Lcom/vk/sdk/api/VKRequest;"), new JValue (p0)), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Delegate for Java calls to get on managed subclasses.
		/// </summary>
		static Delegate cb_get_Lcom_vk_sdk_api_VKParameters_;

#pragma warning disable 0169
		/// <summary>
		/// Creates the delegate over n_Get_Lcom_vk_sdk_api_VKParameters_ the first time the runtime
		/// asks for it, then keeps returning that one.
		/// </summary>
		static Delegate GetGet_Lcom_vk_sdk_api_VKParameters_Handler ()
		{
			if (cb_get_Lcom_vk_sdk_api_VKParameters_ == null)
				cb_get_Lcom_vk_sdk_api_VKParameters_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_Get_Lcom_vk_sdk_api_VKParameters_);
			return cb_get_Lcom_vk_sdk_api_VKParameters_;
		}

		/// <summary>
		/// Trace: Java calls get on a MyFriends peer. This callback finds the managed MyFriends,
		/// calls its Get override, and if that override calls base.Get, the non-virtual branch in
		/// Get runs Java VKApiFriends.get and returns.
		/// </summary>
		static IntPtr n_Get_Lcom_vk_sdk_api_VKParameters_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			VKApiFriends __this = global::Java.Lang.Object.GetObject<VKApiFriends> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.VK.Sdk.Api.VKParameters p0 = global::Java.Lang.Object.GetObject<global::Com.VK.Sdk.Api.VKParameters> (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.Get (p0));
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID of Java get. The exact-type branch reuses it on every call.
		/// </summary>
		static IntPtr id_get_Lcom_vk_sdk_api_VKParameters_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.vk.sdk.api.methods']/class[@name='VKApiFriends']/method[@name='get' and count(parameter)=1 and parameter[1][@type='com.vk.sdk.api.VKParameters']]"
		[Register ("get", "(Lcom/vk/sdk/api/VKParameters;)Lcom/vk/sdk/api/VKRequest;", "GetGet_Lcom_vk_sdk_api_VKParameters_Handler")]
		public virtual unsafe global::Com.VK.Sdk.Api.VKRequest Get (global::Com.VK.Sdk.Api.VKParameters p0)
		{
			if (id_get_Lcom_vk_sdk_api_VKParameters_ == IntPtr.Zero)
				id_get_Lcom_vk_sdk_api_VKParameters_ = JNIEnv.GetMethodID (class_ref, "get", "(Lcom/vk/sdk/api/VKParameters;)Lcom/vk/sdk/api/VKRequest;");
			try {

				// Calling non-virtually through ThresholdClass for subclasses is what ends the
				// trace above. A virtual call would reach the peer's get again.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Com.VK.Sdk.Api.VKRequest> (JNIEnv.CallObjectMethod  (Handle, id_get_Lcom_vk_sdk_api_VKParameters_, new JValue (p0)), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Com.VK.Sdk.Api.VKRequest> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "get", "(Lcom/vk/sdk/api/VKParameters;)Lcom/vk/sdk/api/VKRequest;"), new JValue (p0)), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Delegate for Java calls to getAppUsers on managed subclasses.
		/// </summary>
		static Delegate cb_getAppUsers_Lcom_vk_sdk_api_VKParameters_;

#pragma warning disable 0169
		/// <summary>
		/// Connector getter named in GetAppUsers' Register attribute. It returns the same cached
		/// delegate on every call after the first.
		/// </summary>
		static Delegate GetGetAppUsers_Lcom_vk_sdk_api_VKParameters_Handler ()
		{
			if (cb_getAppUsers_Lcom_vk_sdk_api_VKParameters_ == null)
				cb_getAppUsers_Lcom_vk_sdk_api_VKParameters_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetAppUsers_Lcom_vk_sdk_api_VKParameters_);
			return cb_getAppUsers_Lcom_vk_sdk_api_VKParameters_;
		}

		/// <summary>
		/// Wraps Java's receiver and argument without owning them, runs the virtual GetAppUsers,
		/// and returns a new local reference to its result.
		/// </summary>
		static IntPtr n_GetAppUsers_Lcom_vk_sdk_api_VKParameters_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			VKApiFriends __this = global::Java.Lang.Object.GetObject<VKApiFriends> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.VK.Sdk.Api.VKParameters p0 = global::Java.Lang.Object.GetObject<global::Com.VK.Sdk.Api.VKParameters> (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.GetAppUsers (p0));
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Zero until the first exact-type call of GetAppUsers resolves it against class_ref.
		/// </summary>
		static IntPtr id_getAppUsers_Lcom_vk_sdk_api_VKParameters_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.vk.sdk.api.methods']/class[@name='VKApiFriends']/method[@name='getAppUsers' and count(parameter)=1 and parameter[1][@type='com.vk.sdk.api.VKParameters']]"
		[Register ("getAppUsers", "(Lcom/vk/sdk/api/VKParameters;)Lcom/vk/sdk/api/VKRequest;", "GetGetAppUsers_Lcom_vk_sdk_api_VKParameters_Handler")]
		public virtual unsafe global::Com.VK.Sdk.Api.VKRequest GetAppUsers (global::Com.VK.Sdk.Api.VKParameters p0)
		{
			if (id_getAppUsers_Lcom_vk_sdk_api_VKParameters_ == IntPtr.Zero)
				id_getAppUsers_Lcom_vk_sdk_api_VKParameters_ = JNIEnv.GetMethodID (class_ref, "getAppUsers", "(Lcom/vk/sdk/api/VKParameters;)Lcom/vk/sdk/api/VKRequest;");
			try {

				// Exact instances dispatch virtually with the cached ID. Subclasses run
				// VKApiFriends' own getAppUsers non-virtually, avoiding a round trip back into the
				// managed override.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Com.VK.Sdk.Api.VKRequest> (JNIEnv.CallObjectMethod  (Handle, id_getAppUsers_Lcom_vk_sdk_api_VKParameters_, new JValue (p0)), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Com.VK.Sdk.Api.VKRequest> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getAppUsers", "(Lcom/vk/sdk/api/VKParameters;)Lcom/vk/sdk/api/VKRequest;"), new JValue (p0)), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Delegate for getByPhones callbacks from Java.
		/// </summary>
		static Delegate cb_getByPhones_Lcom_vk_sdk_api_VKParameters_;

#pragma warning disable 0169
		/// <summary>
		/// The runtime gets this delegate by name from GetByPhones' Register attribute. Keeping it
		/// in the static field keeps it reachable.
		/// </summary>
		static Delegate GetGetByPhones_Lcom_vk_sdk_api_VKParameters_Handler ()
		{
			if (cb_getByPhones_Lcom_vk_sdk_api_VKParameters_ == null)
				cb_getByPhones_Lcom_vk_sdk_api_VKParameters_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetByPhones_Lcom_vk_sdk_api_VKParameters_);
			return cb_getByPhones_Lcom_vk_sdk_api_VKParameters_;
		}

		/// <summary>
		/// Both incoming handles remain Java's, hence DoNotTransfer. The result goes back as a new
		/// local reference from ToLocalJniHandle.
		/// </summary>
		static IntPtr n_GetByPhones_Lcom_vk_sdk_api_VKParameters_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			VKApiFriends __this = global::Java.Lang.Object.GetObject<VKApiFriends> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.VK.Sdk.Api.VKParameters p0 = global::Java.Lang.Object.GetObject<global::Com.VK.Sdk.Api.VKParameters> (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.GetByPhones (p0));
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// getByPhones method ID, found once and shared.
		/// </summary>
		static IntPtr id_getByPhones_Lcom_vk_sdk_api_VKParameters_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.vk.sdk.api.methods']/class[@name='VKApiFriends']/method[@name='getByPhones' and count(parameter)=1 and parameter[1][@type='com.vk.sdk.api.VKParameters']]"
		[Register ("getByPhones", "(Lcom/vk/sdk/api/VKParameters;)Lcom/vk/sdk/api/VKRequest;", "GetGetByPhones_Lcom_vk_sdk_api_VKParameters_Handler")]
		public virtual unsafe global::Com.VK.Sdk.Api.VKRequest GetByPhones (global::Com.VK.Sdk.Api.VKParameters p0)
		{
			if (id_getByPhones_Lcom_vk_sdk_api_VKParameters_ == IntPtr.Zero)
				id_getByPhones_Lcom_vk_sdk_api_VKParameters_ = JNIEnv.GetMethodID (class_ref, "getByPhones", "(Lcom/vk/sdk/api/VKParameters;)Lcom/vk/sdk/api/VKRequest;");
			try {

				// Same two-way dispatch as the other methods. The only per-method inputs are the
				// Java name, the signature and the cached ID.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Com.VK.Sdk.Api.VKRequest> (JNIEnv.CallObjectMethod  (Handle, id_getByPhones_Lcom_vk_sdk_api_VKParameters_, new JValue (p0)), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Com.VK.Sdk.Api.VKRequest> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getByPhones", "(Lcom/vk/sdk/api/VKParameters;)Lcom/vk/sdk/api/VKRequest;"), new JValue (p0)), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Delegate for Java-originated getLists calls.
		/// </summary>
		static Delegate cb_getLists_Lcom_vk_sdk_api_VKParameters_;

#pragma warning disable 0169
		/// <summary>
		/// Returns the cached delegate over n_GetLists_Lcom_vk_sdk_api_VKParameters_ and creates it
		/// only when the field is still null.
		/// </summary>
		static Delegate GetGetLists_Lcom_vk_sdk_api_VKParameters_Handler ()
		{
			if (cb_getLists_Lcom_vk_sdk_api_VKParameters_ == null)
				cb_getLists_Lcom_vk_sdk_api_VKParameters_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetLists_Lcom_vk_sdk_api_VKParameters_);
			return cb_getLists_Lcom_vk_sdk_api_VKParameters_;
		}

		/// <summary>
		/// Resolves the Java objects to managed wrappers and calls the virtual GetLists, so an
		/// override on the managed subclass handles the call.
		/// </summary>
		static IntPtr n_GetLists_Lcom_vk_sdk_api_VKParameters_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			VKApiFriends __this = global::Java.Lang.Object.GetObject<VKApiFriends> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.VK.Sdk.Api.VKParameters p0 = global::Java.Lang.Object.GetObject<global::Com.VK.Sdk.Api.VKParameters> (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.GetLists (p0));
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for getLists, resolved lazily against class_ref.
		/// </summary>
		static IntPtr id_getLists_Lcom_vk_sdk_api_VKParameters_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.vk.sdk.api.methods']/class[@name='VKApiFriends']/method[@name='getLists' and count(parameter)=1 and parameter[1][@type='com.vk.sdk.api.VKParameters']]"
		[Register ("getLists", "(Lcom/vk/sdk/api/VKParameters;)Lcom/vk/sdk/api/VKRequest;", "GetGetLists_Lcom_vk_sdk_api_VKParameters_Handler")]
		public virtual unsafe global::Com.VK.Sdk.Api.VKRequest GetLists (global::Com.VK.Sdk.Api.VKParameters p0)
		{
			if (id_getLists_Lcom_vk_sdk_api_VKParameters_ == IntPtr.Zero)
				id_getLists_Lcom_vk_sdk_api_VKParameters_ = JNIEnv.GetMethodID (class_ref, "getLists", "(Lcom/vk/sdk/api/VKParameters;)Lcom/vk/sdk/api/VKRequest;");
			try {

				// GetType() == ThresholdType decides the path. Exact instances use the cached ID;
				// subclasses use a freshly found ID with a non-virtual call.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Com.VK.Sdk.Api.VKRequest> (JNIEnv.CallObjectMethod  (Handle, id_getLists_Lcom_vk_sdk_api_VKParameters_, new JValue (p0)), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Com.VK.Sdk.Api.VKRequest> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getLists", "(Lcom/vk/sdk/api/VKParameters;)Lcom/vk/sdk/api/VKRequest;"), new JValue (p0)), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Delegate for getMutual calls coming from Java.
		/// </summary>
		static Delegate cb_getMutual_Lcom_vk_sdk_api_VKParameters_;

#pragma warning disable 0169
		/// <summary>
		/// Connector getter for GetMutual. Its name must stay equal to the third Register argument,
		/// or the runtime cannot bind the callback.
		/// </summary>
		static Delegate GetGetMutual_Lcom_vk_sdk_api_VKParameters_Handler ()
		{
			if (cb_getMutual_Lcom_vk_sdk_api_VKParameters_ == null)
				cb_getMutual_Lcom_vk_sdk_api_VKParameters_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetMutual_Lcom_vk_sdk_api_VKParameters_);
			return cb_getMutual_Lcom_vk_sdk_api_VKParameters_;
		}

		/// <summary>
		/// Bridges Java's getMutual to the managed GetMutual override, without taking ownership of
		/// the incoming references.
		/// </summary>
		static IntPtr n_GetMutual_Lcom_vk_sdk_api_VKParameters_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			VKApiFriends __this = global::Java.Lang.Object.GetObject<VKApiFriends> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.VK.Sdk.Api.VKParameters p0 = global::Java.Lang.Object.GetObject<global::Com.VK.Sdk.Api.VKParameters> (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.GetMutual (p0));
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached getMutual ID used by the exact-type branch.
		/// </summary>
		static IntPtr id_getMutual_Lcom_vk_sdk_api_VKParameters_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.vk.sdk.api.methods']/class[@name='VKApiFriends']/method[@name='getMutual' and count(parameter)=1 and parameter[1][@type='com.vk.sdk.api.VKParameters']]"
		[Register ("getMutual", "(Lcom/vk/sdk/api/VKParameters;)Lcom/vk/sdk/api/VKRequest;", "GetGetMutual_Lcom_vk_sdk_api_VKParameters_Handler")]
		public virtual unsafe global::Com.VK.Sdk.Api.VKRequest GetMutual (global::Com.VK.Sdk.Api.VKParameters p0)
		{
			if (id_getMutual_Lcom_vk_sdk_api_VKParameters_ == IntPtr.Zero)
				id_getMutual_Lcom_vk_sdk_api_VKParameters_ = JNIEnv.GetMethodID (class_ref, "getMutual", "(Lcom/vk/sdk/api/VKParameters;)Lcom/vk/sdk/api/VKRequest;");
			try {

				// A subclass's call is pinned to this class's Java getMutual, so an override that
				// calls base.GetMutual runs the Java code, not itself.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Com.VK.Sdk.Api.VKRequest> (JNIEnv.CallObjectMethod  (Handle, id_getMutual_Lcom_vk_sdk_api_VKParameters_, new JValue (p0)), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Com.VK.Sdk.Api.VKRequest> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getMutual", "(Lcom/vk/sdk/api/VKParameters;)Lcom/vk/sdk/api/VKRequest;"), new JValue (p0)), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Delegate for getOnline callbacks into managed subclasses.
		/// </summary>
		static Delegate cb_getOnline_Lcom_vk_sdk_api_VKParameters_;

#pragma warning disable 0169
		/// <summary>
		/// Creates and caches the delegate that wraps n_GetOnline_Lcom_vk_sdk_api_VKParameters_ for
		/// the JNI boundary.
		/// </summary>
		static Delegate GetGetOnline_Lcom_vk_sdk_api_VKParameters_Handler ()
		{
			if (cb_getOnline_Lcom_vk_sdk_api_VKParameters_ == null)
				cb_getOnline_Lcom_vk_sdk_api_VKParameters_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetOnline_Lcom_vk_sdk_api_VKParameters_);
			return cb_getOnline_Lcom_vk_sdk_api_VKParameters_;
		}

		/// <summary>
		/// Turns the Java receiver and parameters into managed objects, calls GetOnline, and gives
		/// Java a local reference to the VKRequest it returns.
		/// </summary>
		static IntPtr n_GetOnline_Lcom_vk_sdk_api_VKParameters_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			VKApiFriends __this = global::Java.Lang.Object.GetObject<VKApiFriends> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.VK.Sdk.Api.VKParameters p0 = global::Java.Lang.Object.GetObject<global::Com.VK.Sdk.Api.VKParameters> (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.GetOnline (p0));
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// getOnline method ID, set on first use.
		/// </summary>
		static IntPtr id_getOnline_Lcom_vk_sdk_api_VKParameters_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.vk.sdk.api.methods']/class[@name='VKApiFriends']/method[@name='getOnline' and count(parameter)=1 and parameter[1][@type='com.vk.sdk.api.VKParameters']]"
		[Register ("getOnline", "(Lcom/vk/sdk/api/VKParameters;)Lcom/vk/sdk/api/VKRequest;", "GetGetOnline_Lcom_vk_sdk_api_VKParameters_Handler")]
		public virtual unsafe global::Com.VK.Sdk.Api.VKRequest GetOnline (global::Com.VK.Sdk.Api.VKParameters p0)
		{
			if (id_getOnline_Lcom_vk_sdk_api_VKParameters_ == IntPtr.Zero)
				id_getOnline_Lcom_vk_sdk_api_VKParameters_ = JNIEnv.GetMethodID (class_ref, "getOnline", "(Lcom/vk/sdk/api/VKParameters;)Lcom/vk/sdk/api/VKRequest;");
			try {

				// Virtual call for exact instances, non-virtual call on ThresholdClass for
				// subclasses. The returned local reference is owned by the wrapper that GetObject
				// returns.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Com.VK.Sdk.Api.VKRequest> (JNIEnv.CallObjectMethod  (Handle, id_getOnline_Lcom_vk_sdk_api_VKParameters_, new JValue (p0)), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Com.VK.Sdk.Api.VKRequest> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getOnline", "(Lcom/vk/sdk/api/VKParameters;)Lcom/vk/sdk/api/VKRequest;"), new JValue (p0)), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Delegate for getRecent calls that Java sends into managed code.
		/// </summary>
		static Delegate cb_getRecent_Lcom_vk_sdk_api_VKParameters_;

#pragma warning disable 0169
		/// <summary>
		/// Registered by name through GetRecent's attribute. The null check means only the first
		/// call creates the delegate.
		/// </summary>
		static Delegate GetGetRecent_Lcom_vk_sdk_api_VKParameters_Handler ()
		{
			if (cb_getRecent_Lcom_vk_sdk_api_VKParameters_ == null)
				cb_getRecent_Lcom_vk_sdk_api_VKParameters_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetRecent_Lcom_vk_sdk_api_VKParameters_);
			return cb_getRecent_Lcom_vk_sdk_api_VKParameters_;
		}

		/// <summary>
		/// Callback for Java getRecent on a subclass peer. It resolves both references without
		/// ownership and runs the managed GetRecent.
		/// </summary>
		static IntPtr n_GetRecent_Lcom_vk_sdk_api_VKParameters_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			VKApiFriends __this = global::Java.Lang.Object.GetObject<VKApiFriends> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.VK.Sdk.Api.VKParameters p0 = global::Java.Lang.Object.GetObject<global::Com.VK.Sdk.Api.VKParameters> (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.GetRecent (p0));
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached getRecent ID for exact-type calls.
		/// </summary>
		static IntPtr id_getRecent_Lcom_vk_sdk_api_VKParameters_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.vk.sdk.api.methods']/class[@name='VKApiFriends']/method[@name='getRecent' and count(parameter)=1 and parameter[1][@type='com.vk.sdk.api.VKParameters']]"
		[Register ("getRecent", "(Lcom/vk/sdk/api/VKParameters;)Lcom/vk/sdk/api/VKRequest;", "GetGetRecent_Lcom_vk_sdk_api_VKParameters_Handler")]
		public virtual unsafe global::Com.VK.Sdk.Api.VKRequest GetRecent (global::Com.VK.Sdk.Api.VKParameters p0)
		{
			if (id_getRecent_Lcom_vk_sdk_api_VKParameters_ == IntPtr.Zero)
				id_getRecent_Lcom_vk_sdk_api_VKParameters_ = JNIEnv.GetMethodID (class_ref, "getRecent", "(Lcom/vk/sdk/api/VKParameters;)Lcom/vk/sdk/api/VKRequest;");
			try {

				// The type check keeps subclass calls non-virtual, so Java never sends them back
				// into the managed GetRecent override.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Com.VK.Sdk.Api.VKRequest> (JNIEnv.CallObjectMethod  (Handle, id_getRecent_Lcom_vk_sdk_api_VKParameters_, new JValue (p0)), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Com.VK.Sdk.Api.VKRequest> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getRecent", "(Lcom/vk/sdk/api/VKParameters;)Lcom/vk/sdk/api/VKRequest;"), new JValue (p0)), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Delegate for getRequests callbacks.
		/// </summary>
		static Delegate cb_getRequests_Lcom_vk_sdk_api_VKParameters_;

#pragma warning disable 0169
		/// <summary>
		/// Connector getter for GetRequests. It builds the delegate once and returns the cached one
		/// afterwards.
		/// </summary>
		static Delegate GetGetRequests_Lcom_vk_sdk_api_VKParameters_Handler ()
		{
			if (cb_getRequests_Lcom_vk_sdk_api_VKParameters_ == null)
				cb_getRequests_Lcom_vk_sdk_api_VKParameters_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetRequests_Lcom_vk_sdk_api_VKParameters_);
			return cb_getRequests_Lcom_vk_sdk_api_VKParameters_;
		}

		/// <summary>
		/// Java-to-managed path for getRequests: wrap this and p0 with DoNotTransfer, call the
		/// virtual GetRequests, and return a local reference.
		/// </summary>
		static IntPtr n_GetRequests_Lcom_vk_sdk_api_VKParameters_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			VKApiFriends __this = global::Java.Lang.Object.GetObject<VKApiFriends> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.VK.Sdk.Api.VKParameters p0 = global::Java.Lang.Object.GetObject<global::Com.VK.Sdk.Api.VKParameters> (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.GetRequests (p0));
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Lazily found method ID for getRequests.
		/// </summary>
		static IntPtr id_getRequests_Lcom_vk_sdk_api_VKParameters_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.vk.sdk.api.methods']/class[@name='VKApiFriends']/method[@name='getRequests' and count(parameter)=1 and parameter[1][@type='com.vk.sdk.api.VKParameters']]"
		[Register ("getRequests", "(Lcom/vk/sdk/api/VKParameters;)Lcom/vk/sdk/api/VKRequest;", "GetGetRequests_Lcom_vk_sdk_api_VKParameters_Handler")]
		public virtual unsafe global::Com.VK.Sdk.Api.VKRequest GetRequests (global::Com.VK.Sdk.Api.VKParameters p0)
		{
			if (id_getRequests_Lcom_vk_sdk_api_VKParameters_ == IntPtr.Zero)
				id_getRequests_Lcom_vk_sdk_api_VKParameters_ = JNIEnv.GetMethodID (class_ref, "getRequests", "(Lcom/vk/sdk/api/VKParameters;)Lcom/vk/sdk/api/VKRequest;");
			try {

				// Exact instances call Java virtually with the cached ID. Subclasses look up
				// getRequests on ThresholdClass and call it non-virtually.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Com.VK.Sdk.Api.VKRequest> (JNIEnv.CallObjectMethod  (Handle, id_getRequests_Lcom_vk_sdk_api_VKParameters_, new JValue (p0)), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Com.VK.Sdk.Api.VKRequest> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getRequests", "(Lcom/vk/sdk/api/VKParameters;)Lcom/vk/sdk/api/VKRequest;"), new JValue (p0)), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Delegate for getSuggestions callbacks from Java.
		/// </summary>
		static Delegate cb_getSuggestions_Lcom_vk_sdk_api_VKParameters_;

#pragma warning disable 0169
		/// <summary>
		/// Connector getter named in GetSuggestions' Register attribute, creating the cached
		/// delegate on first request.
		/// </summary>
		static Delegate GetGetSuggestions_Lcom_vk_sdk_api_VKParameters_Handler ()
		{
			if (cb_getSuggestions_Lcom_vk_sdk_api_VKParameters_ == null)
				cb_getSuggestions_Lcom_vk_sdk_api_VKParameters_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetSuggestions_Lcom_vk_sdk_api_VKParameters_);
			return cb_getSuggestions_Lcom_vk_sdk_api_VKParameters_;
		}

		/// <summary>
		/// Resolves Java's receiver and argument to managed wrappers, calls the virtual
		/// GetSuggestions, and returns the result as a new local reference for Java.
		/// </summary>
		static IntPtr n_GetSuggestions_Lcom_vk_sdk_api_VKParameters_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			VKApiFriends __this = global::Java.Lang.Object.GetObject<VKApiFriends> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.VK.Sdk.Api.VKParameters p0 = global::Java.Lang.Object.GetObject<global::Com.VK.Sdk.Api.VKParameters> (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.GetSuggestions (p0));
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// getSuggestions method ID, resolved once against class_ref.
		/// </summary>
		static IntPtr id_getSuggestions_Lcom_vk_sdk_api_VKParameters_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.vk.sdk.api.methods']/class[@name='VKApiFriends']/method[@name='getSuggestions' and count(parameter)=1 and parameter[1][@type='com.vk.sdk.api.VKParameters']]"
		[Register ("getSuggestions", "(Lcom/vk/sdk/api/VKParameters;)Lcom/vk/sdk/api/VKRequest;", "GetGetSuggestions_Lcom_vk_sdk_api_VKParameters_Handler")]
		public virtual unsafe global::Com.VK.Sdk.Api.VKRequest GetSuggestions (global::Com.VK.Sdk.Api.VKParameters p0)
		{
			if (id_getSuggestions_Lcom_vk_sdk_api_VKParameters_ == IntPtr.Zero)
				id_getSuggestions_Lcom_vk_sdk_api_VKParameters_ = JNIEnv.GetMethodID (class_ref, "getSuggestions", "(Lcom/vk/sdk/api/VKParameters;)Lcom/vk/sdk/api/VKRequest;");
			try {

				// Last of the bound methods, with the same dispatch: a virtual call for exact
				// instances and a non-virtual one through ThresholdClass for subclasses. The
				// result wrapper takes over the returned local reference.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Com.VK.Sdk.Api.VKRequest> (JNIEnv.CallObjectMethod  (Handle, id_getSuggestions_Lcom_vk_sdk_api_VKParameters_, new JValue (p0)), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Com.VK.Sdk.Api.VKRequest> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSuggestions", "(Lcom/vk/sdk/api/VKParameters;)Lcom/vk/sdk/api/VKRequest;"), new JValue (p0)), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}
	}
}
